namespace JALTETOR
{
    /// <summary>
    /// JSON text of an object, for logs.
    /// </summary>
    public static class BELLENOJsonUtility
    {
        public static string ToJsonString(object value)
        {
            return new SimpleJSON2.JSONSerialiser().WriteValue(value)?.ToJsonString() ?? "null";
        }
    }
}
