using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A shader parameter that holds an object (a texture) under a shader property ID.
    /// </summary>
    public class ObjectReferenceParameter : ScriptableObject
    {
        public Object Value;

        public int PropertyID;

        public void Init(Object value, int propertyID)
        {
            Value = value;
            PropertyID = propertyID;
        }
    }
}
