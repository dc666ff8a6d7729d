using System;
using System.Linq;
using TMPro;
using UnityEngine;
using BELLENO.Core;


namespace JALTETOR {
/// <summary>
/// Displays the menu for selecting a Remix challenge to play
/// </summary>
public partial class RemixMenu : AnimatedMenuBase
{
    [SerializeField] private RemixMenu_Inspector _inspector;
    [SerializeField] private RemixMenu_ChallengeList _challengeList;
    
    [SerializeField] private HubMenuInputPrompt _inputPrompt;
    [SerializeField] private HubMenuInputPrompt.PromptData _startChallengePrompt;
    [SerializeField] private HubMenuInputPrompt.PromptData _restartChallengePrompt;
    [SerializeField] private HubMenuInputPrompt.PromptData _continueChallengePrompt;
    
    // DLC install
    [SerializeField] private HubMenuInputPrompt.PromptData _installChallengePrompt;
    
    [SerializeField] private TMP_Text _textTrophyCount;
    
    private GameModeRemixConfig _config;
    
    private Action<RemixChallengeLiteConfig, bool> _onStartChallenge;
    
    private RemixChallengeLiteConfig _selectedChallenge;

    protected override void Awake()
    {
        base.Awake();

        this._inspector.Setup(OnChallengeSelected);
    }

    public void Setup(GameModeRemixConfig config, Action<RemixChallengeLiteConfig, bool> onStart)
    {
        this._config = config;
        this._onStartChallenge = onStart;
    }

    public override void OpenMenu()
    {
        base.OpenMenu();

        this._inputPrompt.Hide();

        var challenges = this._config.GetPlayableLevels().ToList<RemixChallengeLiteConfig>();
        this._challengeList.Setup(this, challenges);

        this._textTrophyCount.text = $"{Singleton.Get<RemixController>().TrophyCount} / {this._config.LevelCount}";

        Singleton.Get<ScreenCaptureTracker>().SuspendEffectsForTime(0.5f);
        
    }

    /// <inheritdoc />
    public override void UpdateInput()
    {
#if BELLENO
        foreach (var device in InputSystem.Devices)
        {
            if (device is Pointer p && (p.delta.value.x != 0f || p.delta.value.y != 0f))
                Cursor.VirtualCursor = true;
        }
#endif

        var inputUpdated = this._inspector.UpdateInput();
        this._challengeList.UpdateInput();
        
        if (this._inputPrompt.isActiveAndEnabled == false && inputUpdated == false && this._selectedChallenge != null)
            this._inspector.UpdateData();

        if (this._popupObscuringCursorState == false) this.ProcessHoverFocus();

        if (this.GameMenus.HasAnyMenusOpen(true)) return;

        this.GameMenus.HandleNavigationPressed(true, default, (input) =>
        {
#if BELLENO
            if (input.action == this.GameMenus.UICancelAction)
            {
                if (!this._inputPrompt.isActiveAndEnabled)
                    this.GameMenus.CloseCurrentMenu();
                else this._inputPrompt.OnCancelled();
            }
#else
            if (Equals(input.Current, this.GameMenus.UICancelAction))
            {
                if (!this._inputPrompt.isActiveAndEnabled)
                    this.GameMenus.CloseCurrentMenu();
                else this._inputPrompt.OnCancelled();
            }
#endif
        });
    }

    public void OnChallengeSelected(RemixChallengeLiteConfig challengeConfig)
    {
        this._selectedChallenge = challengeConfig;
        if (challengeConfig == null) return;
        
        if (challengeConfig.GameplayWorld != null && challengeConfig.GameplayWorld.WorldSpawnScene != null)
        {
            Singleton.Get<BackgroundWorldController>().OverrideBackgroundWorld(challengeConfig.GameplayWorld.WorldSpawnScene);
        }
        else
        {
            var worldSpawnSceneAssetRef = this._config.GameplayWorld?.WorldSpawnScene ?? this._config.DefaultMainMenuLevel.GameplayWorld.WorldSpawnScene;
            Debug.Log($"[Remix] RuntimeKeyIsValid: {worldSpawnSceneAssetRef.RuntimeKeyIsValid()}");
            Singleton.Get<BackgroundWorldController>().OverrideBackgroundWorld(worldSpawnSceneAssetRef);
        }

        if (challengeConfig.IsInstalled == false)
        {
            Debug.Log("[Remix] Challenge doesn't exist. Prompt Install.");
            
            this._installChallengePrompt.Text = challengeConfig.DescriptionOnMap;
            this._inputPrompt.StartInput(this._installChallengePrompt, (result) =>
            {
                if (result == false) return;
            });
            return;
        }
        
        Singleton.Get<RemixController>().SetCurrentChallengeConfig(challengeConfig.Config);
        
        if (Singleton.Get<RemixController>().HasCompletedRemixPlaythrough == false)
        {
            // Play as normal
            
            Debug.Log("[Remix] Have not completed Remix playthrough yet. Start Challenge.");
            
            this._onStartChallenge?.Invoke(challengeConfig, false);
            return;
        }

        if (challengeConfig.CompletionState == RemixChallengeLiteConfig.ChallengeCompletionState.Completed)
        {
            // Prompt Restart
            Debug.Log("[Remix] Prompt Restart.");
            
            this._inputPrompt.StartInput(this._restartChallengePrompt, (result) =>
            {
                if (result == false) return;
                
                this._onStartChallenge?.Invoke(this._selectedChallenge, true);
            });
            return;
        }

        // Prompt Continue
        Debug.Log("[Remix] Prompt Continue.");
            
        this._inputPrompt.StartInput(this._continueChallengePrompt, (result) =>
        {
            if (result == false) return;
            
            this._onStartChallenge?.Invoke(this._selectedChallenge, false);
        });
        return;
    }
}
}
