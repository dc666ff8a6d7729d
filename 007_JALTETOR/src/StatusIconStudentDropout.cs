/*
 * Student-dropout status icon whose per-update hook does nothing, leaving all behaviour to the
 * base class.
 */
using UnityEngine;
using BELLENO.Core.Addressables;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using I2.Loc;
using TMPro;

namespace JALTETOR
{
	public class StatusIconStudentDropout : StatusIcon, IStatusIconUpdate
	{
		[SerializeField] private TMP_Text _textCounter = null;
		public void OnUpdate()
		{
		}
	}
}
