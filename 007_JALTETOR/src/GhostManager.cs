/*
 * Game system that tracks ghost visitors, boss weakness objectives keyed by objective definition,
 * boss appearances keyed by visitor definition, and a set of ecto vat items, with Destroy and
 * OnPostLoad hooks.
 */
using System.Collections.Generic;
using JALTETOR;
using JALTETOR.BuildEvents.Build.GameItem;
using JALTETOR.CampusEvents;
using JALTETOR.CharacterEvents.Character;
using JALTETOR.CharacterEvents.Invader;
using JALTETOR.ObjectiveEvents;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public class GhostManager : IGameSystemPostLoad, IGameSystem
    {
        /// <summary>
        /// Readonly, so it can only be assigned in a constructor or initializer.
        /// </summary>
        private readonly GhostManagerConfig _config;
        /// <summary>
        /// A HashSet holds each visitor instance at most once.
        /// </summary>
        private HashSet<VisitorInstance> _ghosts;

        private Dictionary<ObjectiveDefinition, LevelObjective> _bossWeaknessObjectives;
        private Dictionary<VisitorDefinition, CharacterAppearance> _bossAppearances;

        /// <summary>
        /// Returns the dictionary itself, not a copy, so callers can change its contents.
        /// </summary>
        public Dictionary<ObjectiveDefinition, LevelObjective> BossWeaknessObjectives
        {
            get
            {
                return _bossWeaknessObjectives;
            }
        }

        /// <summary>
        /// Get-only auto-property, settable only in a constructor.
        /// </summary>
        public HashSet<GameItemInstance> EctoVats { get; }

        public GhostManagerConfig Config
        {
            get
            {
                return _config;
            }
        }

        public void Destroy()
        {
        }

        public void OnPostLoad()
        {
        }
    }
}
