using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    // Token: 0x02001760 RID: 5984
    public partial class LightingManagerConfig : ScriptableObjectWithID
    {
        // Token: 0x04005D73 RID: 23923
        public RoomDatabase RoomDatabase;

        /// <summary>
        /// The phase curve and speed of the flickering light in haunted rooms.
        /// </summary>
        public AnimationCurve HauntedRoomLightingPhase;

        public float HauntedRoomLightingPhaseSpeed;

        // Token: 0x04005D74 RID: 23924
        public LightingEnvironmentConfig ClosedRoomLightingEnvironment;

        // Token: 0x04005D75 RID: 23925
        public LightingEnvironmentConfig ClosedRoomExteriorLightingEnvironment;

        // Token: 0x04005D76 RID: 23926
        public LightingEnvironmentConfig CharacterPhotoLightingEnvironment;

        // Token: 0x04005D77 RID: 23927
        public LightingEnvironmentConfig RoomBlueprintLightingEnvironment;

        // Token: 0x04005D78 RID: 23928
        public List<LightingEnvironmentConfig> OverrideLightingEnvironmentList;

        // Token: 0x04005D79 RID: 23929
        public LightingEnvironmentConfig HauntedRoomLightingEnvironment;

        // Token: 0x04005D7A RID: 23930
        public AnimationCurve HauntedRoomLightingCurve;

        // Token: 0x04005D7B RID: 23931
        public float HauntedRoomLightSpeed;
    }
}
