using System;
using System.Collections;
using System.Globalization;
using System.Text.Json.Nodes;

namespace SimpleJSON2
{
    /// <summary>
    /// Reads JSON nodes back into objects of the given type, the reverse of JSONSerialiser.
    /// Members the JSON lacks keep the values the type's constructor gives them; an object with
    /// serialisation callbacks is told when its members have been read.
    /// </summary>
    public class JSONDeserialiser
    {
        /// <summary>
        /// Builds a value of the given type from the node. Throws where the node kind does not fit
        /// the type, such as AsArray on an object.
        /// </summary>
        public object ReadValue(JsonNode node, Type type)
        {
            // A missing or JSON null node gives the type's default: zero or a default struct for
            // value types, null otherwise.
            if (node == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;

            // Nullable<T> is read as its T. A null node was handled above, so only present values
            // reach here.
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null)
                return ReadValue(node, nullable);

            // GetValue<string> throws if the node holds a number or other non-string value.
            if (type == typeof(string))
                return node.GetValue<string>();
            if (type.IsEnum)
            {
                // Accepts a name string, as JSONSerialiser writes, or a number. Enum.Parse throws
                // on an unknown name. ToObject takes any number, even one that is not a defined
                // member.
                var enumValue = node.AsValue();
                return enumValue.TryGetValue(out string name) ? Enum.Parse(type, name) : Enum.ToObject(type, enumValue.GetValue<long>());
            }
            // Must come before the IsPrimitive test, because bool is primitive and reading it as a
            // double would throw.
            if (type == typeof(bool))
                return node.GetValue<bool>();
            // Every number goes through double. Integers beyond 2^53 lose precision, and decimals
            // lose digits. Convert rounds to nearest even, so 2.5 read as int gives 2. A value
            // that does not fit the target, such as 300 into byte, throws OverflowException.
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(node.GetValue<double>(), type, CultureInfo.InvariantCulture);

            if (type.IsArray)
            {
                JsonArray jsonArray = node.AsArray();
                Type elementType = type.GetElementType();
                // Sized from the JSON array, so the result has exactly as many elements as the
                // node.
                Array array = Array.CreateInstance(elementType, jsonArray.Count);
                for (int i = 0; i < jsonArray.Count; i++)
                    array.SetValue(ReadValue(jsonArray[i], elementType), i);
                return array;
            }

            // Non-public parameterless constructors are accepted. A reference type without one
            // throws MissingMethodException here.
            object result = Activator.CreateInstance(type, true);
            // Only generic dictionaries and lists are filled here, typed by their generic
            // arguments. Non-generic ones fall through to the member path below.
            if (result is IDictionary dictionary && type.IsGenericType)
            {
                Type[] arguments = type.GetGenericArguments();
                foreach (var pair in node.AsObject())
                {
                    // JSON object keys are always strings, so each key is parsed back: enums by
                    // name, others via Convert.ChangeType.
                    object key = arguments[0].IsEnum ? Enum.Parse(arguments[0], pair.Key) : Convert.ChangeType(pair.Key, arguments[0], CultureInfo.InvariantCulture);
                    // Uses the indexer, so two keys that parse to the same value, like "1" and
                    // "01", keep the last entry instead of throwing.
                    dictionary[key] = ReadValue(pair.Value, arguments[1]);
                }
                return result;
            }
            // Items are appended, so any items the constructor added stay ahead of the JSON items.
            if (result is IList list && type.IsGenericType)
            {
                Type elementType = type.GetGenericArguments()[0];
                foreach (JsonNode item in node.AsArray())
                    list.Add(ReadValue(item, elementType));
                return result;
            }

            // Anything else must be a JSON object. JSON properties with no matching member are
            // ignored.
            JsonObject jsonObject = node.AsObject();
            foreach (var (name, member, memberType) in JSONMembers.Get(type))
            {
                if (jsonObject.TryGetPropertyValue(name, out JsonNode value))
                    JSONMembers.SetValue(member, result, ReadValue(value, memberType));
            }
            (result as CalviZa.ISerialisationCallbacks)?.OnAfterDeserialiseInstance();
            return result;
        }
    }
}
