/*
 * Supplies the safe-area scale, preferring a platform override over the live value polled from
 * ShellScene. It records that value into local video preferences, clamped to 0.9–1.
 */
using UnityEngine;

namespace JALTETOR;

public partial class ActiveSafeAreaSettings
{
    public enum SettingLocation
    {
        Hidden,
        GameSettings,
        VideoSettings
    }
    
    public float SafeArea
    {
        get { return _safeAreaOverridden ? _platformSafeAreaOverride : ShellScene.Instance.SafeAreaScalePolling; }
        set { _localPreferences.Video.SafeArea = value; }
    }
    
    public SettingLocation SafeAreaSettingLocation
    {
        // iOS shows the option in game settings and every other platform in video settings; Hidden
        // is never returned here.
        get { return IsIos ? SettingLocation.GameSettings : SettingLocation.VideoSettings; }
    }
    
    public void SetLocalPreferences(LocalPreferences localPreferences)
    {
        _localPreferences = localPreferences;
        // This must run before any SafeArea write, because the setter dereferences
        // _localPreferences; for example, a polled 0.85 is stored as 0.9.
        SafeArea = Mathf.Clamp(SafeArea, MIN_SAFE_AREA, MAX_SAFE_AREA);
    }

    public void SetPlatformSafeAreaOverride(float safeArea)
    {
        _safeAreaOverridden = true;
        _platformSafeAreaOverride = safeArea;
    }
    
    public const float MIN_SAFE_AREA = 0.9f;
    
    public const float MAX_SAFE_AREA = 1f;
    
    private LocalPreferences _localPreferences;
    
    private bool _safeAreaOverridden;
    
    private float _platformSafeAreaOverride;

    private static bool IsIos => Application.platform == RuntimePlatform.IPhonePlayer;
}
