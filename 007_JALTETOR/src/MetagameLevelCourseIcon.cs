/*
 * A course icon holding an Image, a tooltip spawner, the course definition passed to Setup, a
 * public course name, and a handle for an asynchronously loaded sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using BELLENO.Core.Addressables;
namespace JALTETOR
{
	public class MetagameLevelCourseIcon : MonoBehaviour
	{
		[SerializeField]
		private Image _courseIconImage;
		[SerializeField]
		private TooltipSpawner TooltipSpawner;
		private CourseLiteDefinition _courseDefinition;
		/// <summary> The name of the course the icon stands for. </summary>
		public string courseName;
		/// <summary>
		/// Kept as a field rather than a local, so the handle outlives Setup and stays reachable
		/// from OnDestroy.
		/// </summary>
		private SpriteAsyncOperationHandle _courseIconImageOperationHandle;
		public void Setup(CourseLiteDefinition course)
		{
		}
		private void TooltipDataProvider(Tooltip tooltipIn)
		{
		}
		private void OnDestroy()
		{
		}
	}
}
