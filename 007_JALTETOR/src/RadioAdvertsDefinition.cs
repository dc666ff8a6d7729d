/*
 * An asset holding advert clips in three lists, one per language, plus a read-only
 * LocalizedAdverts list.
 */
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR {
	public class RadioAdvertsDefinition : ScriptableObjectWithID {
		public List<AudioClip> Adverts;
		public List<AudioClip> AdvertsGerman;
		public List<AudioClip> AdvertsMandarin;
		public List<AudioClip> LocalizedAdverts { get; }
	}
}
