/*
 * Execution system for EDBTaskFindWardBed tasks, with a check that decides whether a game item can
 * serve as a ward bed. The check accepts an item only when its ward-bed assignment matches one of
 * the requested search kinds. For patient beds, it also needs an interaction whose first local
 * patient flag is set, and it returns that interaction through the out parameter.
 */
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR {
    public class ESExecuteTaskFindWardBed : ESExecuteTask<EDBTaskFindWardBed> {
        private static List<Entity> _studentCache;

        private EntityQuery _query;
        private ProfilerMarker _profilerMarker;

        protected override void UpdateAll() {
        }

        private static void Start(Entity graphEntity, in ECGraph ecGraph, in EDBTaskFindWardBed task, ref EDBControlTask control, ref TransitionBlittable transition) {
        }

        private static bool IsValidItem ( GameItemInstance item , bool patientSearch , bool staffSearch , bool studentSearch , out InteractionInstance patientInteraction ) {
            patientInteraction = null ;
            if ( item == null ) {
                return false ;
            }
            if ( item.WardBed == GameItemInstance . EWardBedAssignment . None ) {
                return false ;
            }
            // Rejects unless an enabled flag matches the assignment: with only staffSearch true
            // and a Student bed, all three clauses hold, so it returns false.
            if ( ( ! patientSearch || item.WardBed != GameItemInstance . EWardBedAssignment . Patient ) && ( ! staffSearch || item.WardBed != GameItemInstance . EWardBedAssignment . Staff ) && ( ! studentSearch || item.WardBed != GameItemInstance . EWardBedAssignment . Student ) ) {
                return false ;
            }
            // Any other accepted assignment returns here with patientInteraction still null.
            if ( item.WardBed != GameItemInstance . EWardBedAssignment . Patient ) {
                return true ;
            }
            // Keeps the first match only, so a patient bed with no flagged interaction is
            // rejected.
            foreach ( var interaction in item.Interactions ) {
                if ( interaction . LocalPatientStruct [ 0 ] == true ) {
                    patientInteraction = interaction ;
                    break ;
                }
            }
            return patientInteraction != null ;
        }

        static ESExecuteTaskFindWardBed() {
        }

        protected override void OnCreateForCompiler() {
        }

        public static EntityQuery CreateQuery(ComponentSystemBase componentSystem) {
            return default(EntityQuery);
        }
    }
}
