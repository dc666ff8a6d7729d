namespace JALTETOR
{
    /// <summary>
    /// The running behaviour of one campus event, made by its CampusEventLogicDefinition.
    /// </summary>
    public abstract class CampusEventLogic
    {
        public abstract int ID { get; }

        public abstract CampusEventLogicDefinition Definition { get; }

        public virtual void Start()
        {
        }

        public virtual void End(bool cancelled)
        {
        }

        public virtual CampusEventLogicSaveData CreateSaveData()
        {
            return null;
        }

        public virtual void PostRestoreSave()
        {
        }

        public virtual void Destroy()
        {
        }
    }
}
