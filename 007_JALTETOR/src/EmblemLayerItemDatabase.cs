/*
 * Database of emblem layer item definitions that also lists the default layers, per-layer default
 * colours and a reference colour palette.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class EmblemLayerItemDatabase : DefinitionDatabase<EmblemLayerItemDefinition>
	{
		public List<EmblemLayerItemDefinition> DefaultLayers;

		public List<EmblemLayerItemDatabase.DefaultColour> DefaultColours;

		[SerializeField]
		private ColourPaletteDefinition _referenceColourPalette;

		public ColourPaletteDefinition ReferenceColourPalette
		{
			get
			{
				return null;
			}
		}

		private void UpdateColour()
		{
		}

		/// <summary>
		/// Marked serializable so entries of DefaultColours can be edited as plain fields in the
		/// inspector.
		/// </summary>
		[Serializable]
		public class DefaultColour
		{
			public EmblemLayer Layer;

			public int Index;

			public Color Colour;
		}
	}
}
