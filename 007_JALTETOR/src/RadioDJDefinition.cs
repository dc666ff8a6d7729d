using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A DJ owns its advert set and its list of shows.
	/// </summary>
	public class RadioDJDefinition : ScriptableObjectWithID
	{
    public LocalisedString Name;
    public LocalisedString Description;
    public RadioAdvertsDefinition Adverts;
    public List<RadioShowDefinition> Shows;
	}
}
