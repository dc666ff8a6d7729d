/*
 * Room definition that adds float settings for depth and reveal rates; its empty constructor
 * leaves these floats at zero.
 */
using UnityEngine;

namespace JALTETOR;

public class RoomDigSiteDefinition : RoomDefinition
{
	public float InitialDepth;

	public float RevealNumDays;

	public float MaxDepthPerReveal;

	public float RevealDepthPerDay;

	public float RevealDepthPerUnitLearning;

	public float VisualDepthOffset;

	public RoomDigSiteDefinition()
	{
	}
}
