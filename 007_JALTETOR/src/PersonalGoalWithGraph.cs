/*
 * Goal base whose subclasses supply a graph and, through out parameters, a character's activity
 * room and item entities.
 */
using System;
using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public abstract class PersonalGoalWithGraph : PersonalGoal
	{
    public abstract GraphDefinition Graph { get; }
    public abstract Boolean GetActivityInfo(CharacterInstance character, out Entity room, out Entity item);
  }
}
