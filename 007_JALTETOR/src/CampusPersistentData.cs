using System;

namespace JALTETOR
{
    /// <summary>
    /// Campus data kept for the whole run, with the events raised when it changes.
    /// </summary>
    public class CampusPersistentData
    {
        public event Action OnTrainingStarted;

        public void TrainingStarted()
        {
            OnTrainingStarted?.Invoke();
        }
    }
}
