/*
 * Adds a localised title to an objective definition, plus the CreateInstance hook that
 * CareerGoalInstance calls for each objective of a rank.
 */
using I2.Loc;
using BELLENO;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

public class CareerGoalObjectiveDefinition : ObjectiveDefinition
{
	// Objective Title
	public LocalisedString Title;
	
	public CareerGoalObjectiveInstance CreateInstance(CareerGoalInstance goalInstance, CareerGoalRank rank, int? savedID = null)
	{
		return default(CareerGoalObjectiveInstance);
	}
}
