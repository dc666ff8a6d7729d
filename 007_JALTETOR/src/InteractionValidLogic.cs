/*
 * Burst-compiled extension methods on ECInteractionValid that set one InteractionInvalidReason's
 * state and report validity.
 */
using System.Runtime.InteropServices;
using Unity.Burst;
using Unity.Entities;
using BELLENO.Core.Entities;

namespace JALTETOR;

public static class InteractionValidLogic
{
	/// <summary>
	/// The component is taken by ref so the change lands in the caller's struct.
	/// </summary>
	[BurstCompile]
	public static void SetReason(this ref ECInteractionValid component, InteractionInvalidReason reasonInvalid, bool isReasonActive)
	{
	}

	[BurstCompile]
	public static bool IsValid([In] this ref ECInteractionValid component)
	{
		bool result;
		result = default(bool);
		return result;
	}
}
