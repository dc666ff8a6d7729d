/*
 * Identified radio asset: volume, lead-out and tannoy line timings, mixer group, song list, DJ
 * definitions and a list of advert slot lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Audio;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class RadioConfig : ScriptableObjectWithID
	{
    public Single RadioVolume;
    public Single RadioLineLeadOutTime;
    public Single MaxTannoyLineTime;
    public AudioMixerGroup AudioMixerGroup;
    public MusicDefinition[] SongList;
    public List<RadioDJDefinition> RadioDJs;
    public List<RadioAdvertShowSlots> AdvertFrequencies;
	}
}
