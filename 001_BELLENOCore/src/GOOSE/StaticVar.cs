using UnityEngine;
using BELLENO.Core.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    #region Base
    [System.Serializable]
    public abstract class StaticVar<T> : IVar<T> // T is the "Value Type" (the type this variable stores)
    {
        /// <summary>
        /// Serialised so the fixed value set in the editor is kept with the asset.
        /// </summary>
        [SerializeField] protected T _value;

        public virtual T Get() { return _value; }

        /// <summary>
        /// The value against a graph's variable document; a fixed value is the same in every one.
        /// </summary>
        public virtual T Evaluate(GraphVariableTree document) { return Get(); }

        public T Value { get => _value; set => _value = value; }

        /// <summary>
        /// A value equal to default(T) counts as empty, so 0, false and a zero vector read as
        /// unset; the context argument is not used here. For a string, null counts as empty.
        /// </summary>
        public virtual bool IsEmpty(GraphDefinition context) { return _value == null || _value.Equals(default(T)); }
    }
    #endregion

    #region Definitions
    [System.Serializable]
    public class StaticVector3 : StaticVar<float3>, IVector3
    {
        public virtual Vector3Blittable CreateBlittable() { return new Vector3Blittable { IsNotNull = true, StaticValue = _value }; }
    }

    [System.Serializable]
    public class StaticInt : StaticVar<int>, IInt
    {
        public StaticInt() { }
        public StaticInt(ValueBox<int> box) { _value = box.Value; }
        public virtual IntBlittable CreateBlittable() { return new IntBlittable { IsNotNull = true, StaticValue = _value }; }
    }

    [System.Serializable]
    public class StaticFloat : StaticVar<float>, IFloat
    {
        public virtual FloatBlittable CreateBlittable() { return new FloatBlittable { IsNotNull = true, StaticValue = _value }; }
    }

    [System.Serializable]
    public class StaticBool : StaticVar<bool>, IBool
    {
        public virtual BoolBlittable CreateBlittable() { return new BoolBlittable { IsNotNull = true, StaticValue = _value }; }
    }

    [System.Serializable]
    public class StaticString : StaticVar<string> // never make this IVar<int> as well, because we also need "IString"
    {
        public StaticString() { }
        public StaticString(string value) { _value = value; }

        public int GetAsHashCode() { return default; }

        /// <summary>
        /// Stable hash of the string, the key events are matched by at run time.
        /// </summary>
        public int RuntimeHash => _value.GetStableHash();

        /// <summary>
        /// The id a string key is matched by at run time (its stable hash, as RuntimeHash).
        /// </summary>
        public static int GetStaticStringID(string key) { return key.GetStableHash(); }
    }
    #endregion
}
