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
    /// <summary>
    /// How often adverts come between this DJ's shows; the radio menu sets it.
    /// </summary>
    public RadioAdvertFreq FrequencyOfAdverts;
    /// <summary>
    /// Whether the DJ speaks with a custom voice; the radio menu then shows the widget the level's
    /// prefab pool holds under LocalizationKey.
    /// </summary>
    public bool CustomVoice;
    public string LocalizationKey;
	}
}
