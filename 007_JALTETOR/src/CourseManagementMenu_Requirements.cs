/*
 * Compact requirements summary: Set shows the teacher count, the room count and the cost, and the
 * open button invokes OnOpen when a handler is attached.
 */
using System;
using System.Collections.Generic;
using TMPro;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public class CourseManagementMenu_Requirements : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text _textTeachers;

		[SerializeField]
		private TMP_Text _textRooms;

		[SerializeField]
		private WidgetTextAndMoney _textCost;

		[SerializeField]
		private UIButton _buttonOpen;

		public Action OnOpen;

		public UINavigationFocus InitialFocus
		{
			get
			{
				return this._buttonOpen;
			}
		}

		private void Awake()
		{
			this._buttonOpen.onClick.AddListener(delegate()
			{
				Action onOpen = this.OnOpen;
				if (onOpen == null)
				{
					return;
				}
				onOpen();
			});
		}

		public void Set(List<StaffInstance> teachers, List<RoomInstance> rooms, int cost)
		{
			this._textTeachers.text = teachers.Count.ToString();
			this._textRooms.text = rooms.Count.ToString();
			// A zero cost shows no amount at all instead of a zero sum.
			if (cost == 0)
			{
				this._textCost.ShowNothing();
				return;
			}
			this._textCost.SetMoney(cost);
		}
	}
}
