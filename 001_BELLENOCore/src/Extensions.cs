using UnityEngine;

namespace BELLENO.Core
{
/// <summary>
/// Any method taking a Vector3 and returning a float fits this delegate.
/// </summary>
public delegate float SH_Base(Vector3 v);
}
