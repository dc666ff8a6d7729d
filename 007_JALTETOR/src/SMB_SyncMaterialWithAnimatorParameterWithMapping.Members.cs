using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    public partial class SMB_SyncMaterialWithAnimatorParameterWithMapping
    {
        /// <summary>
        /// Copies each mapped animator float to its shader property on the material; the hashes are
        /// resolved once into _runtimeParams. False when there is no material to write to.
        /// </summary>
        private bool PlaceMaterialParameters(Animator animator, Material material)
        {
            if (animator == null || material == null || Parameters == null)
            {
                return false;
            }
            if (_runtimeParams == null)
            {
                _runtimeParams = new Dictionary<int, int>();
                foreach (ParamMapping mapping in Parameters)
                {
                    _runtimeParams[Animator.StringToHash(mapping.AnimatorSide)] = Shader.PropertyToID(mapping.ShaderSide);
                }
            }
            foreach (KeyValuePair<int, int> pair in _runtimeParams)
            {
                material.SetFloat(pair.Value, animator.GetFloat(pair.Key));
            }
            return true;
        }
    }
}
