/*
 * Stores a serializable transition between graph states, keyed by state IDs and an event name, and
 * builds its blittable runtime form from a graph definition.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
	[Serializable]
	public class TransitionDefinition
	{
	    [field: SerializeField]
	    public int ID { get; private set; }

	    /// <summary>
	    /// The state the transition leads to, once the graph is loaded; null before.
	    /// </summary>
	    [NonSerialized]
	    public StateDefinition StateDefinition;

	    public TransitionBlittable CreateBlittable(GraphDefinition graphDefinition)
	    {
	        return new TransitionBlittable
	        {
	            ID = ID,
	            StateFrom = graphDefinition.States.FindIndex(x => x.ID == StateFrom),
	            EventHash = Event.GetStableHash(),
	            StateToIndex = graphDefinition.States.FindIndex(x => x.ID == StateTo),
	            IsHidden = Hidden
	        };
	    }

	    public override bool Equals(object obj)
	    {
	        var other = obj as TransitionDefinition;
	        if (other == null || ReferenceEquals(other, null))
	            return false;
	        return Equals(other);
	    }

	    protected bool Equals(TransitionDefinition other)
	    {
	        // Matching from, event and to makes two transitions equal; otherwise equal IDs alone
	        // suffice.
	        if (StateFrom == other.StateFrom && Event == other.Event && StateTo == other.StateTo)
	            return true;
	        if (ID == other.ID)
	            return true;
	        return false;
	    }

	    public override int GetHashCode()
	    {
	        // Since & binds tighter than ^, the event hash is masked with 397 before mixing;
	        // StateFrom 2 contributes 794.
	        return (((StateFrom * 397) ^ ((Event != null) ? Event.GetHashCode() : 0) & 397) ^ StateTo);
	    }

	    public void BuildVersionHash(ref List<int> hashList)
	    {
	        // Appends five values in fixed order; a null Event or a false Hidden each adds -1.
	        hashList.Add(ID);
	        hashList.Add(StateFrom);
	        hashList.Add((Event != null) ? Event.GetHashCode() : -1);
	        hashList.Add(StateTo);
	        hashList.Add(Hidden ? 1 : -1);
	    }

	    public int StateFrom;

	    public string Event;

	    public int StateTo;

	    public List<Vector2> Waypoints;

	    public float EditorRoundness;

	    public bool Hidden;
	}
}
