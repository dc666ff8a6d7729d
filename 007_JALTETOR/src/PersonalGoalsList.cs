/*
 * Identified asset listing goal definitions, each paired with a Single weight in a serializable
 * element.
 */
using System;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class PersonalGoalsList : ScriptableObjectWithID
	{
    public Element[] Goals;

    [Serializable]
    public class Element
    {
      public Single Weight;
      public PersonalGoalDefinition Definition;
    }
  }
}
