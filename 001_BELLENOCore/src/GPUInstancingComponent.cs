/*
 * Turns on GPU instancing for every listed material in Awake, unless SceneServices.UsePO is set.
 */
using System.Collections.Generic;
using BELLENO.Core.Modding;
using UnityEngine;

namespace BELLENO.Core {
	public class GPUInstancingComponent : MonoBehaviour {
		[SerializeField] private List<Material> _materials;

		private void Awake() {
			if (!SceneServices.UsePO) {
				foreach (Material material in _materials) {
					material.enableInstancing = true;
				}
			}
		}
	}
}
