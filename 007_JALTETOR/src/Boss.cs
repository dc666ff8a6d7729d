namespace JALTETOR
{
    /// <summary>
    /// The level's boss: its names, health, weakness and the radius its weakness shows within.
    /// </summary>
    public class Boss
    {
        public UIState EntityUI = new UIState();

        public HealthState State = new HealthState();

        public string EntityNameRef;

        public string EntityDescriptionRef;

        public float WeaknessRadiusInFeet;

        public class UIState
        {
            public bool IsWeaknessExposed;
        }

        public class HealthState
        {
            /// <summary> Health left, from 0 to 1. </summary>
            public float HealthFraction = 1f;
        }
    }
}
