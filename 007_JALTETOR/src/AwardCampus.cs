/*
 * Awards whose subclasses also give an organisation name as an out parameter.
 */
using UnityEngine;

namespace JALTETOR
{
    public abstract class AwardCampus : Award
    {
        public abstract void GetOrganisationName(out string organisationName);
    }
}
