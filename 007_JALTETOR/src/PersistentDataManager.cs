using System.Collections.Generic;
using BELLENO.Core.Input;

namespace JALTETOR
{
	/// <summary>
	/// Data kept across menus: inputs blocked for a number of frames so that one press is not
	/// handled twice.
	/// </summary>
	public class PersistentDataManager
	{
		public static PersistentDataManager Instance { get; } = new PersistentDataManager();

		private readonly Dictionary<NamedInputAction, int> _inputBlocks = new Dictionary<NamedInputAction, int>();

		public void SetPersistentInputBlock(NamedInputAction input, int frames)
		{
			_inputBlocks[input] = frames;
		}

		public bool IsInputBlocked(NamedInputAction input) => _inputBlocks.TryGetValue(input, out int frames) && frames > 0;
	}
}
