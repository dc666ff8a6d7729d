using System;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// A pooled list: disposing it clears it and hands it back to DisposableListGenerator for reuse.
/// </summary>
public class DisposableList<T> : BELLENOList<T>, IDisposable
{
	public void Dispose()
	{
		Clear();
		DisposableListGenerator.Return(this);
	}
}
