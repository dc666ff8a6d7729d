using System;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Ties a tooltip spawner to the element it describes: whether its tooltip is up, and showing it.
	/// </summary>
	[Serializable]
	public class TooltipBinding
	{
		[SerializeField]
		private TooltipSpawner _spawner;

		public bool IsVisible => _spawner != null && _spawner.SpawnedTooltip != null;

		public void Show(bool? immediate, bool? focused)
		{
			if (_spawner != null)
			{
				_spawner.Show();
			}
		}
	}
}
