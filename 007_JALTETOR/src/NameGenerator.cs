/*
 * Singleton-style holder of a NameGeneratorConfig, with static Instance and _instance, a public
 * Config, and empty CreateInstance and Release methods.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class NameGenerator
	{
		public static NameGenerator Instance { get; }

		private static NameGenerator	_instance;

		public NameGeneratorConfig Config;

		public static void CreateInstance( NameGeneratorConfig config )
		{
		}

		public static void Release()
		{
		}
	}
}
