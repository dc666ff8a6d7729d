using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;

namespace BELLENO.Core.Rendering
{
	public class MipmapVisualisationManager : MustCallDestroy
	{
		/// <summary>
		/// Twelve shader property ids, one for each power-of-two texture size from 2 to 4096.
		/// </summary>
		private static int kMipmapTexture2Id;
		private static int kMipmapTexture4Id;
		private static int kMipmapTexture8Id;
		private static int kMipmapTexture16Id;
		private static int kMipmapTexture32Id;
		private static int kMipmapTexture64Id;
		private static int kMipmapTexture128Id;
		private static int kMipmapTexture256Id;
		private static int kMipmapTexture512Id;
		private static int kMipmapTexture1024Id;
		private static int kMipmapTexture2048Id;
		private static int kMipmapTexture4096Id;
		private readonly Dictionary<int, int> _shaderPropertyIDs;
		private readonly Dictionary<int, Texture2D> _textures;
		private readonly Color[] _colors;
	}
}
