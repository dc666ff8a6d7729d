using System;
using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// One choice a message offers: the actions it runs, in order, and whether the message stays
    /// open afterwards.
    /// </summary>
    [Serializable]
    public class MessageChoice
    {
        /// <summary>
        /// A step run when the choice is picked; false stops the remaining steps.
        /// </summary>
        public abstract class ChoiceAction
        {
            public abstract bool Execute();
        }

        public List<ChoiceAction> Actions;

        public bool KeepOpen;
    }
}
