using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// The route a character follows to and through an activity: where along it they are, what it
	/// is for and the item it leads to; <see cref="NONE"/> when they follow none.
	/// </summary>
	public class ActivityRoute
	{
		public static readonly ActivityRoute NONE = new ActivityRoute();

		public RoutePosition Position;

		/// <summary> The kind of route the character is looking for. </summary>
		public ERouteCategory IntendedRouteCategoryToFind;

		public ActivityDefinition Activity;

		public GameItemInstance TargetItem;

		/// <summary> The title and icon the inspector shows for the route. </summary>
		public TitleNameKey InspectorText = new TitleNameKey();

		public AssetReferenceAtlasedSprite InspectorIcon;

		public TitleNameKey GetInspectorText() => InspectorText;

		public AssetReferenceAtlasedSprite GetInspectorIcon() => InspectorIcon;

		public ActivityDefinition GetActivityDefinition() => Activity;
	}
}
