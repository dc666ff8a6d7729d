/*
 * Pairs a game item instance with a club definition.
 */
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class ClubRecruitmentItem
    {
        public GameItemInstance Item;
        public ClubDefinition Club;
    }
}
