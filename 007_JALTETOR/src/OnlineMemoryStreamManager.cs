using System.IO;

namespace JALTETOR;

/// <summary>
/// Makes the memory streams an online file is written to and read back from.
/// </summary>
public class OnlineMemoryStreamManager
{
	/// <summary> An empty stream to write a file into; the tag names its use. </summary>
	public MemoryStream GetStream(string tag)
	{
		return new MemoryStream();
	}

	/// <summary> A stream over the file's bytes, placed after the bytes ahead of the header. </summary>
	public MemoryStream GetStreamAdvanced(byte[] buffer, int preheaderSize)
	{
		MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length, false, true);
		stream.Position = preheaderSize;
		return stream;
	}
}
