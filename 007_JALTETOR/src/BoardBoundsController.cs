using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Holds the trigger volumes that bound the playable board; the overview map tracks the first.
    /// </summary>
    public class BoardBoundsController : SingletonMonoBehaviour<BoardBoundsController>
    {
        [SerializeField] private List<Collider> _subBoardBoundsTriggers = new List<Collider>();

        public List<Collider> SubBoardBoundsTriggers => _subBoardBoundsTriggers;
    }
}
