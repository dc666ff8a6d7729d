using System.Collections.Generic;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// What the simulation tracks across characters: the personal goal each character is doing.
    /// </summary>
    public static class Gestalt
    {
        public static readonly Dictionary<ECManagedEntityRef, PersonalGoal> PersonalGoals = new Dictionary<ECManagedEntityRef, PersonalGoal>();
    }
}
