namespace JALTETOR
{
	// Token: 0x02001C05 RID: 7173
	public enum EStatusIcon
	{
		// Token: 0x04008464 RID: 33892
		Invalid,
		// Token: 0x04008465 RID: 33893
		AttributeHappiness,
		// Token: 0x04008466 RID: 33894
		AttributeEnergy,
		// Token: 0x04008467 RID: 33895
		AttributeFood,
		// Token: 0x04008468 RID: 33896
		AttributeDrink,
		// Token: 0x04008469 RID: 33897
		AttributeToilet,
		// Token: 0x0400846A RID: 33898
		AttributeHygiene,
		// Token: 0x0400846B RID: 33899
		AttributeHealth,
		// Token: 0x0400846C RID: 33900
		ItemSellInvalid,
		// Token: 0x0400846D RID: 33901
		ItemMaintenanceRequested,
		// Token: 0x0400846E RID: 33902
		ItemMaintenanceRequired,
		// Token: 0x0400846F RID: 33903
		LeavingDroppedOut,
		// Token: 0x04008470 RID: 33904
		LeavingExpelled,
		// Token: 0x04008471 RID: 33905
		LeavingFailed,
		// Token: 0x04008472 RID: 33906
		LeavingFired,
		// Token: 0x04008473 RID: 33907
		LeavingGraduated,
		// Token: 0x04008474 RID: 33908
		LeavingResigned,
		// Token: 0x04008475 RID: 33909
		LeavingOnTour,
		// Token: 0x04008476 RID: 33910
		StaffResignationUrgent,
		// Token: 0x04008477 RID: 33911
		StaffResignationWarning,
		// Token: 0x04008478 RID: 33912
		NavFailed,
		// Token: 0x04008479 RID: 33913
		WantsPastoralCare,
		// Token: 0x0400847A RID: 33914
		WantsMedicalCare,
		// Token: 0x0400847B RID: 33915
		EnvironmentHot,
		// Token: 0x0400847C RID: 33916
		EnvironmentCold,
		// Token: 0x0400847D RID: 33917
		EnvironmentUnattractive,
		// Token: 0x0400847E RID: 33918
		StudentSelfStudy,
		// Token: 0x0400847F RID: 33919
		DEPRECATED_StudentSelfStudyMissingItem,
		// Token: 0x04008480 RID: 33920
		ActivityWarning,
		// Token: 0x04008481 RID: 33921
		StudentAssessmentScoreWarning,
		// Token: 0x04008482 RID: 33922
		StudentDropoutUrgent,
		// Token: 0x04008483 RID: 33923
		StudentDropoutWarning,
		// Token: 0x04008484 RID: 33924
		StudentHomeless,
		// Token: 0x04008485 RID: 33925
		StudentTopOfClass,
		// Token: 0x04008486 RID: 33926
		StudentRiskOfFailing,
		// Token: 0x04008487 RID: 33927
		StudentWantsJoinClub,
		// Token: 0x04008488 RID: 33928
		StudentExtraTuition,
		// Token: 0x04008489 RID: 33929
		StudentWantsExtraTuition,
		// Token: 0x0400848A RID: 33930
		StaffWantsTraining,
		// Token: 0x0400848B RID: 33931
		StaffWantsPayRise,
		// Token: 0x0400848C RID: 33932
		RoomMissingItem,
		// Token: 0x0400848D RID: 33933
		RoomMissingStaff,
		// Token: 0x0400848E RID: 33934
		RoomMissingTeacher,
		// Token: 0x0400848F RID: 33935
		RoomCampusEvent,
		// Token: 0x04008490 RID: 33936
		RoomCapacityWarning,
		// Token: 0x04008491 RID: 33937
		RoomResearchProject,
		// Token: 0x04008492 RID: 33938
		RoomMarketingProject,
		// Token: 0x04008493 RID: 33939
		RoomQueueWarning,
		// Token: 0x04008494 RID: 33940
		ItemUpgrade,
		// Token: 0x04008495 RID: 33941
		StudentJoinClub,
		// Token: 0x04008496 RID: 33942
		PastoralCare,
		// Token: 0x04008497 RID: 33943
		MedicalCare,
		// Token: 0x04008498 RID: 33944
		PersonalGoal,
		// Token: 0x04008499 RID: 33945
		DEPRECATED_PersonalGoalTooFarAway,
		// Token: 0x0400849A RID: 33946
		DEPRECATED_PersonalGoalMissingRequirements,
		// Token: 0x0400849B RID: 33947
		QueuePosition,
		// Token: 0x0400849C RID: 33948
		VIP,
		// Token: 0x0400849D RID: 33949
		DEPRECATED_StudentGainXP,
		// Token: 0x0400849E RID: 33950
		StudentLevelUp,
		// Token: 0x0400849F RID: 33951
		StudentAssessmentScore,
		// Token: 0x040084A0 RID: 33952
		DEPRECATED_StudentRelationship,
		// Token: 0x040084A1 RID: 33953
		SelectionArrow,
		// Token: 0x040084A2 RID: 33954
		Favorite,
		// Token: 0x040084A3 RID: 33955
		Training,
		// Token: 0x040084A4 RID: 33956
		StudentHouseRatingLow,
		// Token: 0x040084A5 RID: 33957
		Invader,
		// Token: 0x040084A6 RID: 33958
		RelationshipFriend,
		// Token: 0x040084A7 RID: 33959
		RelationshipGoodFriend,
		// Token: 0x040084A8 RID: 33960
		RelationshipBestFriend,
		// Token: 0x040084A9 RID: 33961
		RelationshipBFF,
		// Token: 0x040084AA RID: 33962
		RelationshipCompanion,
		// Token: 0x040084AB RID: 33963
		RelationshipDating,
		// Token: 0x040084AC RID: 33964
		RelationshipPartner,
		// Token: 0x040084AD RID: 33965
		RelationshipSoulMate,
		// Token: 0x040084AE RID: 33966
		StudentLevelUpDonation,
		// Token: 0x040084AF RID: 33967
		StudentLevelUpBungleBonus,
		// Token: 0x040084B0 RID: 33968
		LeavingOnMission,
		// Token: 0x040084B1 RID: 33969
		AttributeFun,
		// Token: 0x040084B2 RID: 33970
		DigSiteArtefactCollect,
		// Token: 0x040084B3 RID: 33971
		InvalidItem,
		// Token: 0x040084B4 RID: 33972
		RoomPrestige,
		// Token: 0x040084B5 RID: 33973
		RoomQueueCapacity,
		// Token: 0x040084B6 RID: 33974
		ItemQueueCapacity,
		// Token: 0x040084B7 RID: 33975
		ItemUpgradeLevel,
		// Token: 0x040084B8 RID: 33976
		RoomDehaunting,
		// Token: 0x040084B9 RID: 33977
		PatientDead,
		// Token: 0x040084BA RID: 33978
		PatientCured,
		// Token: 0x040084BB RID: 33979
		PatientTreatmentFailed,
		// Token: 0x040084BC RID: 33980
		PatientRageQuit,
		// Token: 0x040084BD RID: 33981
		PatientSentHome,
		// Token: 0x040084BE RID: 33982
		PatientLowHealth,
		// Token: 0x040084BF RID: 33983
		PatientLowHappiness,
		// Token: 0x040084C0 RID: 33984
		PatientWantsTreatmentRoom,
		// Token: 0x040084C1 RID: 33985
		Count
	}
}
