using UnityEngine;

/// <summary>
/// Free functions that the entity job systems call without a receiver.
/// </summary>
public static class OSPublicAPI
{
    /// <summary>
    /// Writes a message to the log, as a MonoBehaviour's print does.
    /// </summary>
    public static void print(object message)
    {
        Debug.Log(message);
    }
    /// <summary>
    /// The needs flag that a room purpose asks of a character.
    /// </summary>
    public static JALTETOR.SpecialNeedsFlags TypeToRequirementsFlags(JALTETOR.EstateManager.RoomPurposeVariable purpose)
    {
        return purpose == JALTETOR.EstateManager.RoomPurposeVariable.WorkingOut ? JALTETOR.SpecialNeedsFlags.WorkingOut : JALTETOR.SpecialNeedsFlags.OnClass;
    }
}
