using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// What the score systems share: the room-use table, the club manager and the campus.
	/// </summary>
	public abstract partial class ESActionScoreSystem
	{
		protected TableDataLookup<CanUseRoomData> CanUseRoomCache => CanUseRoomData.Lookup;

		/// <summary> The system reading the tables. </summary>
		protected ComponentSystemBase Group_Base => this;

		protected ClubManager ClubManagerSingleton => ClubManager.Instance;

		protected CampusState CampusSingleton => CampusState.Get();
	}
}
