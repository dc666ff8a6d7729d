using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The running form of an advisor trigger, made by its AdvisorTriggerDefinition.
    /// </summary>
    public abstract class AdvisorTrigger
    {
        protected AdvisorTriggerDefinition m_triggerTypeDefinition;

        protected Level Level;

        /// <summary>
        /// By default there is no summary and no icon.
        /// </summary>
        public virtual string GetSummary(out AssetReferenceAtlasedSprite icon)
        {
            icon = null;
            return null;
        }

        protected virtual Advisor.PriorityLevel GetMessagePriority()
        {
            // Without a definition, the priority is the enum's default value.
            return m_triggerTypeDefinition != null ? m_triggerTypeDefinition.DefaultPriorityLevel : default;
        }

        protected virtual bool OnResponse(int choice)
        {
            // By default a response is reported as not handled.
            return false;
        }

        public virtual void Destroy()
        {
        }
    }
}
