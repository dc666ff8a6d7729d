using System;
using System.IO;
using MessagePack;

namespace JALTETOR;

/// <summary>
/// Writing and reading the parts of an online file: the bytes ahead of the header, the format tag
/// and the header.
/// </summary>
public static class OnlineStreamExtensions
{
	/// <summary>
	/// Leaves the given number of bytes free at the start, has the callback write after them, then
	/// fills them with a zero and the length the callback wrote.
	/// </summary>
	public static void WriteAhead(this MemoryStream stream, int reservedBytes, Action<Stream> write)
	{
		long start = stream.Position;
		stream.Write(new byte[reservedBytes], 0, reservedBytes);
		long written = stream.Position;
		write(stream);
		long end = stream.Position;
		int length = (int)(end - written);
		stream.Position = start;
		stream.WriteByte(0);
		for (int i = 1; i < reservedBytes; i++)
		{
			stream.WriteByte((byte)(length >> (8 * (i - 1))));
		}
		stream.Position = end;
	}

	/// <summary> Steps over the format tag. </summary>
	public static void ReadWriteTag(this Stream stream, int tagSize)
	{
		stream.Position += tagSize;
	}

	/// <summary>
	/// Reads the header; the offset is where the body starts, or -1 when the header cannot be read.
	/// </summary>
	public static OnlineResult DeserializeHeader<H>(this Stream stream, out H header, out int offset) where H : class
	{
		try
		{
			header = MessagePackSerializer.Deserialize<H>(stream);
			offset = (int)stream.Position;
			return OnlineResult.Success;
		}
		catch (Exception)
		{
			header = null;
			offset = -1;
			return OnlineResult.FailFormat;
		}
	}
}
