using System;
using System.Collections;
using UnityEngine;

namespace JALTETOR
{
	public class SandboxMenu : MonoBehaviour
	{
		public void ShowConfirmationPrompt(string heading, string acceptText, string warningText, Action<int> onResponse)
		{
		}

		public IEnumerator DeleteSandboxSave(int slotIndex)
		{
			yield break;
		}

		public void OpenSandboxCreatorWindow()
		{
		}
	}
}
