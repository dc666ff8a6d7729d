using System;

namespace JALTETOR.Save
{
    /// <summary>
    /// Marks a class the save system leaves out of save files.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class DontSaveAttribute : Attribute
    {
    }
}
