namespace JALTETOR
{
    /// <summary>
    /// Time for the UI: it runs on real time, so menus keep counting while the game is paused or
    /// sped up.
    /// </summary>
    public static class UITime
    {
        public static float deltaTime => UnityEngine.Time.unscaledDeltaTime;
    }
}
