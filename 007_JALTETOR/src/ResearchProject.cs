namespace JALTETOR;

/// <summary>
/// Runtime state of one research project, tied to its definition by ID.
/// </summary>
public class ResearchProject : ISortableItem
{
	// Fields
	public float Points; // 0x10
	public bool Greenlit; // 0x14
	public bool Complete; // 0x15
	public int DefinitionID; // 0x18

	/// <summary>
	/// The staff member working on the project.
	/// </summary>
	public StaffInstance StaffInstance;

	/// <summary>
	/// The definition the project runs, the one DefinitionID names.
	/// </summary>
	public ResearchProjectDefinition RecipeDefinition;

	/// <summary>
	/// True until the player has seen the project in the research menu.
	/// </summary>
	public bool IsNew;

	/// <summary>
	/// Complete projects wait for completion, greenlit ones are in progress, the rest are available.
	/// </summary>
	public EResearchProjectStatus Status => Complete ? EResearchProjectStatus.PendingCompletion : (Greenlit ? EResearchProjectStatus.InProgress : EResearchProjectStatus.Available);

	/// <summary>
	/// Points the project needs in all: its definition's required time.
	/// </summary>
	public int WorkRequired => RecipeDefinition != null ? RecipeDefinition.TimeRequired : 0;

	/// <summary>
	/// Share of the work done, from 0 to 1.
	/// </summary>
	public float Progress => WorkRequired > 0 ? System.Math.Clamp(Points / WorkRequired, 0f, 1f) : 0f;

	/// <summary>
	/// Progress as a whole percentage, e.g. "40%".
	/// </summary>
	public string ProgressPercentage => $"{(int)System.Math.Round(Progress * 100f)}%";

	/// <summary>
	/// The fee to start the project.
	/// </summary>
	public int GettingStartedCost;

	/// <summary>
	/// Kudos still to earn before the project finishes.
	/// </summary>
	public int KudosToFinish;

	/// <summary>
	/// The items the project needs.
	/// </summary>
	public System.Collections.Generic.List<ItemBlock> Requirements = new System.Collections.Generic.List<ItemBlock>();
}
