using System;
using System.Text;

namespace CalviZa
{
    public partial class CachedTypeInfo
    {
        public CachedTypeInfo(Type type)
        {
            Name = type.Name;
            FullName = type.FullName;
            // FullName is null for generic parameters, which gives null bytes rather than
            // throwing.
            FullNameBytes = FullName == null ? null : Encoding.UTF8.GetBytes(FullName);
            Namespace = type.Namespace;
            IsClass = type.IsClass;
            IsInterface = type.IsInterface;
            IsPrimitive = type.IsPrimitive;
            IsSealed = type.IsSealed;
            IsAbstract = type.IsAbstract;
            IsGenericType = type.IsGenericType;
            IsGenericTypeDefinition = type.IsGenericTypeDefinition;
            // Null for non-generic types.
            GenericTypeDefinition = type.IsGenericType ? type.GetGenericTypeDefinition() : null;
            GenericArguments = type.GetGenericArguments();
            GenericTypeArguments = type.GenericTypeArguments;
            IsEnum = type.IsEnum;
            HasElementType = type.HasElementType;
            ElementType = type.GetElementType();
            IsArray = type.IsArray;
            // 0 for non-arrays, since GetArrayRank throws on them.
            ArrayRank = type.IsArray ? type.GetArrayRank() : 0;
            IsValueType = type.IsValueType;
            BaseType = type.BaseType;
            Interfaces = type.GetInterfaces();
            IsGenericParameter = type.IsGenericParameter;
            IsNotPublic = type.IsNotPublic;
            IsNested = type.IsNested;
            IsNestedPrivate = type.IsNestedPrivate;
            IsNestedFamily = type.IsNestedFamily;
            DeclaringType = type.DeclaringType;
            UnderlyingNullableType = Nullable.GetUnderlyingType(type);
            // True only for a closed Nullable<T>; GetUnderlyingType gives null for anything else.
            IsNullable = UnderlyingNullableType != null;
            IsPointer = type.IsPointer;
        }
    }
}
