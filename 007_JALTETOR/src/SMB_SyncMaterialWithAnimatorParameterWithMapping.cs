/*
 * Holds a list of parameter mappings, an object name and cached runtime data. On each
 * OnStateUpdate it hands the animator and the cached _material to PlaceMaterialParameters.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public partial class SMB_SyncMaterialWithAnimatorParameterWithMapping : StateMachineBehaviour
    {
        public List<ParamMapping> Parameters;

        public string objectName;

        private Dictionary<int, int> _runtimeParams;

        private Material _material;

        private ValueTuple<MeshRenderer, Material> _rdrShdMat;

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (this.PlaceMaterialParameters(animator, this._material))
            {
                return;
            }
        }
    }
}
