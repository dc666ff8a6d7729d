using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Previews which entities a removal takes, filtered by view.
	/// </summary>
	public class EntityRemovalPreview : MonoBehaviour
	{
		public Filter RemovalFilter { get; } = new Filter();

		public bool IsEnabled { get; private set; }

		public void Enable(bool enable)
		{
			IsEnabled = enable;
		}

		public class Filter
		{
			public bool Is3DView { get; private set; }

			public void SetIs3DViewState(bool is3DView)
			{
				Is3DView = is3DView;
			}
		}
	}
}
