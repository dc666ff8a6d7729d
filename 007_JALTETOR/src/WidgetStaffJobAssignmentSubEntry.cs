/*
 * Declares a Widget subclass whose only member overrides Destroy.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class WidgetStaffJobAssignmentSubEntry : Widget
	{
		public override void Destroy()
		{
		}
	}
}
