/*
 * A SystemBase system tagged ISystemPauseWithGame that keeps a buffer lookup of
 * EDBSocialGroupMember.
 */
using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR;

public class ESScaleInteractionScore : SystemBase, ISystemPauseWithGame
{
	private BufferFromEntity<EDBSocialGroupMember> _dbfeGroupMember;

	protected override void OnCreate()
	{
	}

	protected override void OnUpdate()
	{
	}
}
