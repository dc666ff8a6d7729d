using System;
using System.Linq;
using System.Reflection;

namespace CalviZa.Reflection
{
    /// <summary>
    /// One field or property of a MetaType: the name it is stored under, the names it was stored
    /// under before, and access to its value.
    /// </summary>
    public class MetaProperty
    {
        public MemberInfo Member;
        public PropertyInfo PropertyInfo;
        public FieldInfo FieldInfo;
        public Type MemberType;
        public bool HasAnnotation;
        public string SerialisedName;
        public string[] FormerSerialisedNames;

        /// <summary>
        /// The stored name is the [SerialisedProperty] Name when it has one, else the member's name.
        /// </summary>
        public MetaProperty(MemberInfo member, bool hasAnnotation)
        {
            Member = member;
            PropertyInfo = member as PropertyInfo;
            FieldInfo = member as FieldInfo;
            MemberType = PropertyInfo?.PropertyType ?? FieldInfo.FieldType;
            HasAnnotation = hasAnnotation;
            var named = member.GetCustomAttribute<SerialisedPropertyAttribute>(true)?.Name;
            SerialisedName = string.IsNullOrEmpty(named) ? member.Name : named;
            FormerSerialisedNames = member.GetCustomAttributes<FormerlySerialisedAsAttribute>(true)
                .Select(a => a.Name).Where(n => !string.IsNullOrEmpty(n)).ToArray();
        }

        public object GetValue(object instance)
        {
            return PropertyInfo != null ? PropertyInfo.GetValue(instance) : FieldInfo.GetValue(instance);
        }

        /// <summary>
        /// A boxed struct is changed in its box, so the caller keeps the boxed instance.
        /// </summary>
        public void SetValue(object instance, object value)
        {
            if (PropertyInfo != null) PropertyInfo.SetValue(instance, value);
            else FieldInfo.SetValue(instance, value);
        }
    }
}
