/*
 * Passes Unity's OnBecameVisible and OnBecameInvisible callbacks for this object's renderer on to
 * the linked FadeNearMeshComponent, which counts them.
 */
using UnityEngine;

namespace BELLENO.Core {
	public class FadeMeshVisibilityComponent : MonoBehaviour {
		public FadeNearMeshComponent FadeComponent;

		public void OnBecameVisible()
		{
			if (this.FadeComponent != null)
			{
				this.FadeComponent.MeshIsVisible();
			}
		}

		public void OnBecameInvisible()
		{
			if (this.FadeComponent != null)
			{
				this.FadeComponent.MeshIsInvisible();
			}
		}
	}
}
