namespace JALTETOR
{
    /// <summary>
    /// The player's camera control mode (LocalPreferences.CameraControl).
    /// </summary>
    public enum CameraType
    {
        ThirdPerson,
        FirstPerson
    }
}
