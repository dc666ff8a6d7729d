using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Builds the runtime parts of an item's visual.
/// </summary>
public static class BuilderService
{
	/// <summary>
	/// Puts the animation events receiver on the item's animator and binds it to the item's entity; null without an animator.
	/// </summary>
	public static GameItemAnimationEvents CreateAnimationEvents(GameItemEntity entity, Animator animator)
	{
		if (animator == null)
			return null;
		GameItemAnimationEvents events = animator.gameObject.GetComponent<GameItemAnimationEvents>() ?? animator.gameObject.AddComponent<GameItemAnimationEvents>();
		events.UpdateAnim(entity.Entity, entity.ProxyEntityMap);
		return events;
	}
}
