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

		/// <summary>
		/// The asset labels of the textures and the materials the visualisation shows.
		/// </summary>
		private readonly string _textureLabel;
		private readonly string _materialLabel;

		/// <summary>
		/// The global shader keywords of the visualisation, found by InjectKeywords.
		/// </summary>
		public List<UnityEngine.Rendering.GlobalKeyword> Keywords { get; } = new List<UnityEngine.Rendering.GlobalKeyword>();

		/// <summary>
		/// Makes the shader property id of each texture size and one colour for each mip level.
		/// </summary>
		public MipmapVisualisationManager(string textureLabel, string materialLabel)
		{
			_textureLabel = textureLabel;
			_materialLabel = materialLabel;
			_shaderPropertyIDs = new Dictionary<int, int>();
			_textures = new Dictionary<int, Texture2D>();
			for (int size = 2; size <= 4096; size *= 2)
				_shaderPropertyIDs[size] = Shader.PropertyToID("_MipmapTexture" + size);
			kMipmapTexture2Id = _shaderPropertyIDs[2];
			kMipmapTexture4Id = _shaderPropertyIDs[4];
			kMipmapTexture8Id = _shaderPropertyIDs[8];
			kMipmapTexture16Id = _shaderPropertyIDs[16];
			kMipmapTexture32Id = _shaderPropertyIDs[32];
			kMipmapTexture64Id = _shaderPropertyIDs[64];
			kMipmapTexture128Id = _shaderPropertyIDs[128];
			kMipmapTexture256Id = _shaderPropertyIDs[256];
			kMipmapTexture512Id = _shaderPropertyIDs[512];
			kMipmapTexture1024Id = _shaderPropertyIDs[1024];
			kMipmapTexture2048Id = _shaderPropertyIDs[2048];
			kMipmapTexture4096Id = _shaderPropertyIDs[4096];
			_colors = new[] { Color.red, Color.yellow, Color.green, Color.cyan, Color.blue, Color.magenta, Color.white, Color.grey, Color.black };
		}

		/// <summary>
		/// Keeps the global keywords of the visualisation: those naming mipmaps.
		/// </summary>
		public void InjectKeywords(UnityEngine.Rendering.GlobalKeyword[] keywords)
		{
			Keywords.Clear();
			if (keywords == null)
				return;
			foreach (var keyword in keywords)
				if ((keyword.name ?? string.Empty).IndexOf("MIPMAP", System.StringComparison.OrdinalIgnoreCase) >= 0)
					Keywords.Add(keyword);
		}
	}
}
