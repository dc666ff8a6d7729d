using System.Collections.Generic;
using Unity.Collections;
using UnityEngine;

namespace BELLENO.Core
{
/// <summary>
/// Any method taking a Vector3 and returning a float fits this delegate.
/// </summary>
public delegate float SH_Base(Vector3 v);

/// <summary>
/// Conversions between managed and native collections.
/// </summary>
public static class Extensions
{
    /// <summary>
    /// A new native list holding the items in order; the caller disposes it.
    /// </summary>
    public static NativeList<T> ToNativeList<T>(IEnumerable<T> source, Allocator allocator) where T : struct
    {
        var list = new NativeList<T>(allocator);
        foreach (T item in source)
            list.Add(item);
        return list;
    }
}
}
