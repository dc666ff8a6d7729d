// Stand-in for UnityEngine.AddressableAssets.InvalidKeyException, not the real one: only the members this project calls.
using System;

namespace UnityEngine.AddressableAssets
{
    /// <summary>Why a load failed: no catalog has its key.</summary>
    public class InvalidKeyException : Exception
    {
        public InvalidKeyException(object key, Type type) : base($"No Location found for Key={key}, Type={type}")
        {
            Key = key;
            Type = type;
        }

        public object Key { get; }

        public Type Type { get; }
    }
}
