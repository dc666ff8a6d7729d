/*
 * An empty serializable class with no fields, so a serialized instance stores no data.
 */
using System;

namespace BELLENO;

[Serializable]
public class LocalizationTableKeys
{
}
