using System;
using System.Collections;
using System.Globalization;
using System.Text.Json.Nodes;

namespace SimpleJSON2
{
    /// <summary>
    /// Writes an object graph as JSON nodes: primitives and strings as values, enums by name,
    /// lists and arrays as arrays, dictionaries and objects as objects of their serialised members.
    /// </summary>
    public class JSONSerialiser
    {
        /// <summary>
        /// Null yields null, which a JsonObject or JsonArray stores as JSON null.
        /// </summary>
        public JsonNode WriteValue(object value)
        {
            // Case order matters. String is IEnumerable, enums are IConvertible, and IDictionary
            // is IEnumerable, so each must match before the broader case.
            switch (value)
            {
                case null:
                    return null;
                case string s:
                    return JsonValue.Create(s);
                case bool b:
                    return JsonValue.Create(b);
                case Enum e:
                    return JsonValue.Create(e.ToString());
                // Floating types are matched before the IConvertible case, which would round them,
                // for example 2.7f to 3.
                case float f:
                    return JsonValue.Create(f);
                case double d:
                    return JsonValue.Create(d);
                case decimal m:
                    return JsonValue.Create(m);
                // Remaining primitives go through Int64. A char is written as its code. A ulong
                // above long.MaxValue throws OverflowException.
                case IConvertible c when value.GetType().IsPrimitive:
                    return JsonValue.Create(c.ToInt64(CultureInfo.InvariantCulture));
                case IDictionary dictionary:
                {
                    var jsonObject = new JsonObject();
                    foreach (DictionaryEntry entry in dictionary)
                        jsonObject[Convert.ToString(entry.Key, CultureInfo.InvariantCulture)] = WriteValue(entry.Value);
                    return jsonObject;
                }
                // Any other enumerable, such as lists, arrays or sets, is written as an array in
                // enumeration order.
                case IEnumerable list:
                {
                    var jsonArray = new JsonArray();
                    foreach (object item in list)
                        jsonArray.Add(WriteValue(item));
                    return jsonArray;
                }
                // Objects are written member by member through recursion, so the graph must be
                // acyclic.
                default:
                {
                    var jsonObject = new JsonObject();
                    foreach (var (name, member, _) in JSONMembers.Get(value.GetType()))
                        jsonObject[name] = WriteValue(JSONMembers.GetValue(member, value));
                    return jsonObject;
                }
            }
        }
    }
}
