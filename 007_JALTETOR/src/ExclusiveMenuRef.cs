using System;

namespace JALTETOR;

/// <summary>
/// A serialised reference to a menu that closes others when it opens.
/// </summary>
[Serializable]
public class ExclusiveMenuRef
{
}
