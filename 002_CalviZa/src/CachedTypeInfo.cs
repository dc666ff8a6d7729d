/*
 * Holds reflection facts about one Type as plain public fields: its names, kind flags, generic,
 * array, element, nesting, base type, interface and nullable details. The class is partial, and
 * nothing here fills in the fields or keeps them consistent.
 */
using System;

namespace CalviZa
{
    public partial class CachedTypeInfo
    {
        public string Name;
        public string FullName;
        public byte[] FullNameBytes;
        public string Namespace;
        public bool IsClass;
        public bool IsInterface;
        public bool IsPrimitive;
        public bool IsSealed;
        public bool IsAbstract;
        public bool IsGenericType;
        public bool IsGenericTypeDefinition;
        public Type GenericTypeDefinition;
        public Type[] GenericArguments;
        public Type[] GenericTypeArguments;
        public bool IsEnum;
        public bool HasElementType;
        public Type ElementType;
        public bool IsArray;
        public int ArrayRank;
        public bool IsValueType;
        public Type BaseType;
        public Type[] Interfaces;
        public bool IsGenericParameter;
        public bool IsNotPublic;
        public bool IsNested;
        public bool IsNestedPrivate;
        public bool IsNestedFamily;
        public Type DeclaringType;
        /// <summary>
        /// IsNullable and UnderlyingNullableType are independent fields. Code that writes them has
        /// to keep the flag and the type in agreement.
        /// </summary>
        public bool IsNullable;
        public Type UnderlyingNullableType;
        public bool IsPointer;
    }
}
