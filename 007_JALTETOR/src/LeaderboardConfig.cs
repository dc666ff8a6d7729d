/*
 * Asset with an ID whose only content is an ordered list of UniversityLeaderboards entries.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Token(Token = "0x2000B22")]
public class LeaderboardConfig : ScriptableObjectWithID
{
	[Token(Token = "0x4002EC1")]
	[FieldOffset(Offset = "0x20")]
	public List<UniversityLeaderboards> LeaderboardPlaylistYearEnd;
}
