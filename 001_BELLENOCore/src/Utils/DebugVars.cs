namespace BELLENO.Core.Utils
{
    using System;
	using System.IO;
	using System.Collections.Generic;

    /// <summary>
    /// Creates an instance of every debug variable found under a fixed asset folder.
    /// </summary>
    public class DebugVars
    {
        /// <summary>
        /// The assemblies the program's code is in: Core holds the core (and the debug variables).
        /// </summary>
        private static class GameData
        {
            public static class Assemblies
            {
                public static readonly System.Reflection.Assembly Core = typeof(DebugVars).Assembly;
            }
        }

        public static void Initialise<T>() where T : DebugVars
        {
            Type type = typeof(T);

            // The path is relative to the working directory, and GetFiles throws if the folder is
            // absent.
            string path = "Assets/Scripts/DebugVar";
            
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[]    files = di.GetFiles();
            
            Type debugVarType = typeof(DebugVarBase);

            for ( int loop = 0; loop < files.Length; loop++ )
            {
                FileInfo file = files[loop];
                // Skips the base-class sources and their meta file. Other .meta files fall
                // through, but their type lookup fails and they are skipped below.
                if ( file.Name == "DebugVar.cs" || file.Name == "DebugVar.cs.meta" || file.Name == "Debug.cs" )
                {
					continue;
				}

                // The type name is taken from the file name, so each class must match its file
                // name and live in BELLENO.Core.Utils. A type without a public parameterless
                // constructor makes CreateInstance throw.
                Type newType = GameData.Assemblies.Core.GetType("BELLENO.Core.Utils." + file.Name.Replace(".cs", ""));
                // Only found types that derive from DebugVarBase are kept.
                if ( newType == null || debugVarType.IsAssignableFrom(newType) == false )
                {
                    continue;
                }

                DebugVarBase debugVar = (DebugVarBase)Activator.CreateInstance(newType);
                // Calling this again adds duplicate instances, because AllVars is never cleared
                // here.
                DebugVarBase.AllVars.Add(debugVar);
            }
        }
    }

    public abstract class DebugVarBase
    {	
		public        string Name { get; set; }
		
		public static List<DebugVarBase> AllVars = new List<DebugVarBase>();
	}

	public class DebugVar<T> : DebugVarBase
    {
		private T _value;
		
        protected DebugVar( T initialValue )
        {
			_value = initialValue;
		}
		
		public T Value
        {
			get
			{
				return _value;
			}
			// Listeners are notified on every set, even when the new value equals the old one.
			set
			{
				_value = value;
				onValueChanged();
			}
		}
		
		/// <summary>
		/// Starts with an empty delegate so that invoking it needs no null check.
		/// </summary>
		public event Action onValueChanged = delegate {  };
	}
}
