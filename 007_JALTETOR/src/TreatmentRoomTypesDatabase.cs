using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The treatment room types, by index.
/// </summary>
public class TreatmentRoomTypesDatabase : ScriptableObject
{
	public List<TreatmentRoomType> AllRoomTypesList = new List<TreatmentRoomType>();

	public class TreatmentRoomType : ScriptableObject
	{
		public LocalisedString Name;
	}
}
