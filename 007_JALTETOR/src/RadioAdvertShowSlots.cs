/*
 * Serializable list of Int32 slot values for radio advert shows.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR
{
  [Serializable]
	public class RadioAdvertShowSlots
	{
    public List<Int32> Slots;
	}
}
