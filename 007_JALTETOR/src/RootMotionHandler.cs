namespace JALTETOR;

/// <summary>
/// A character's root motion state: whether it is in the air, as sent to the other peers.
/// </summary>
public class RootMotionHandler
{
    public class SyncedBool
    {
        public bool Value { get; private set; }

        public void SetAndBroadcast(bool value) => Value = value;
    }

    public readonly SyncedBool inAir = new SyncedBool();
}
