using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// IgnoreLate stops late arrival from counting against this learning activity.
	/// </summary>
	public struct ECLearnInfo : IComponentData
	{
		public Entity Activity;

		public bool IgnoreLate;

		/// <summary>
		/// The activity's modules completed so far, by name.
		/// </summary>
		public System.Collections.Generic.List<string> CompletedModules;

		/// <summary>
		/// The modules whose analysis requirement has been met, by name.
		/// </summary>
		public System.Collections.Generic.List<string> AnalysedModules;

		/// <summary>
		/// The best result each module allows.
		/// </summary>
		public ModuleSolutions OptimalSolution;

		public bool IsModuleCompleted(string module) => CompletedModules != null && CompletedModules.Contains(module);

		public bool AnalysisRequirementFulfilled(string module) => AnalysedModules != null && AnalysedModules.Contains(module);
	}
}
