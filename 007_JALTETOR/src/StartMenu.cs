using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The start menu; OnMenuDestroy runs when it is destroyed.
    /// </summary>
    public class StartMenu : MonoBehaviour
    {
        public Action OnMenuDestroy;

        private void OnDestroy()
        {
            OnMenuDestroy?.Invoke();
        }
    }
}
