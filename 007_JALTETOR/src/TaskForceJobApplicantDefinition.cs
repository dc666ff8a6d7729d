/*
 * Task definition for EDBTaskForceJobApplicant that carries a staff definition and an array of
 * qualification definitions.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR {
    [Serializable]
    public class TaskForceJobApplicantDefinition : TaskDefinition<EDBTaskForceJobApplicant> {
        public StaffDefinition StaffDefinition ;
        public QualificationDefinition[] Qualifications ;

        protected override void ValidateDataInternal ( GraphDefinition context , StateDefinition state , bool withRuntimeLog ) {
        }
    }
}
