/*
 * Result popup shown after a Remix challenge. Setup checks and converts the popup's data, fills
 * the success and failure name and score texts, chooses which trophy image shows and its colour,
 * and picks the first focused button. The Quit, Replay and Continue buttons each close the popup
 * and pass Quit, Retry or Exit, as an int, to the message popup's response. Outside a Remix
 * session the popup closes at once when there is no Continue button and no new high score. Inside
 * a session, a Continue button is cloned from the hub's back button if none is assigned.
 */
using TMPro;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {
public class RemixMenu_ChallengeComplete : MessagePopupUI
{
    [SerializeField] private UIButton _buttonQuit;
    [SerializeField] private UIButton _buttonReplay;
    [SerializeField] private UIButton _buttonContinue;
    [SerializeField] private TMP_Text _textChallengeName;
    [SerializeField] private TMP_Text _textScore;
    [SerializeField] private TMP_Text _textHighScore;
    [SerializeField] private Image _trophyImage;
    
    [SerializeField] private TMP_Text _textChallengeNameFailure;
    [SerializeField] private TMP_Text _textScoreFailure;
    [SerializeField] private Image _trophyImageFailure;

    [SerializeField] private string _sfxSuccess;
    [SerializeField] private string _sfxFailure;
    
    private static readonly int SuccessParam = Shader.PropertyToID("_Success");
    
    private bool _buttonsFocused;
    
    private bool _hasResult;
    
    // Copy of the result to be used within the popup, only happens if IsRemixSession is false and IsNewHighScore is true
    private ChallengeModeScore _popupResult;

    /// <summary>
    /// The popup leaves other menus open and ignores back, so it can only be left through its three
    /// buttons.
    /// </summary>
    public override bool ShouldCloseOtherMenus => false;

    protected override bool CloseOnBackPressed => false;

    protected override void Awake()
    {
        base.Awake();

        this._buttonQuit.onClick.AddListener(this.OnQuit);
        this._buttonReplay.onClick.AddListener(this.OnReplay);
        this._buttonContinue.onClick.AddListener(this.OnContinue);
    }

    public override void Setup(MessagePopup message)
    {
        // Data of the wrong type is logged and the popup closes before base.Setup runs.
        if (message.Data is not RemixController.MessagePopupDataFormat messageData)
        {
            Debug.LogError($"[Remix] RemixMenu_ChallengeComplete.Setup error: expected data of type {nameof(RemixController.MessagePopupDataFormat)}, received {message.Data?.GetType().Name}");
            this.CloseMenu();
            return;
        }
        
        var downcastData = messageData.ToWelcomeBackToMyCutscene_ChallengeComplete();
        base.Setup(message);
        // These are cleared at the start of each Setup, so an early return keeps no result from an
        // earlier call.
        this._hasResult = false;
        this._popupResult = default;
        
        if (!downcastData.IsRemixSession)
        {
            if (this._buttonContinue == null && !downcastData.IsNewHighScore)
            {
                this.CloseMenu();
                return;
            }
            
            this._textHighScore.text = downcastData.Hiscore.Data.ToString();
            
            if (downcastData.IsNewHighScore)
            {
                // The copy's Category, not the session score's, sets the trophy colour below.
                this._popupResult = new ChallengeModeScore(downcastData.Hiscore.Data);
            }
            else this._popupResult = default;
        }
        else
        {
            if (this._buttonContinue != null)
            {
                this._buttonContinue.gameObject.SetActive(true);
            }
            else
            {
                // The clone sits beside the hub's back button under the same parent. Because it is
                // stored in _buttonContinue, later Setups take the SetActive branch instead of
                // cloning again.
                var backToHubButtonClone = UnityEngine.Object.Instantiate(this.GameMenus.BackToHubButton.gameObject, this.GameMenus.BackToHubButton.transform.parent);
                this._buttonContinue = backToHubButtonClone.GetComponent<UIButton>();
                this._buttonContinue.onClick.AddListener(this.OnContinue);
                this._buttonContinue.SetText("BELLENO.MusicTrackCompilation.UI_Buttons.Roles_Continue");
            }
        }
        
        this._textScore.text = downcastData.ScoreResult.Data.ToString();
        this._textScoreFailure.text = downcastData.ScoreResult.Data.ToString();

        this._textChallengeName.text = downcastData.MessageTitle;
        this._textChallengeNameFailure.text = downcastData.MessageTitle;
        
        this._hasResult = true;
        // Exactly one trophy image is enabled: the failure one for a Fail, the normal one for
        // every other category.
        this._trophyImage.enabled = downcastData.ScoreResult.Category != ChallengeModeScoreCategory.Fail;
        this._trophyImageFailure.enabled = downcastData.ScoreResult.Category == ChallengeModeScoreCategory.Fail;
        // Example: outside a session with a new high score, the colour comes from _popupResult's
        // category. In a session, or without a new high score, it comes from ScoreResult's
        // category.
        this._trophyImage.color = ChallengeModeScore.s_scoreCategoryColor[!downcastData.IsRemixSession && downcastData.IsNewHighScore ? this._popupResult.Category : downcastData.ScoreResult.Category];
        this._trophyImageFailure.color = ChallengeModeScore.s_scoreCategoryColor[ChallengeModeScoreCategory.Fail];
        
        this._buttonsFocused = false;

        // Replay is the default focus in a session; outside one, a fail focuses Quit and anything
        // else focuses Continue, or Replay when no Continue button is assigned.
        var initialButton = this._buttonReplay;
        if (!downcastData.IsRemixSession && downcastData.ScoreResult.Category == ChallengeModeScoreCategory.Fail)
            initialButton = this._buttonQuit;
        else if (!downcastData.IsRemixSession && this._buttonContinue != null)
            initialButton = this._buttonContinue;
        this.GameMenus.SetInitialFocus(initialButton, new(gamepad: UINavigationFocus.Mode.Cursor, mouse: UINavigationFocus.Mode.Cursor));
    }

    protected override void Update()
    {
        base.Update();
    }
    
    private void OnQuit()
    {
        // This guard stops a second click on an already closed popup from sending another
        // response.
        if (this.IsClosed) return;
        this.CloseMenu(notifyCallback: true);
    }
    
    private void OnReplay()
    {
        if (this.IsClosed) return;
        this.CloseMenu(QuitButtonResult.Retry, true);
    }
    
    private void OnContinue()
    {
        if (this.IsClosed) return;
        this.CloseMenu(QuitButtonResult.Exit, true);
    }

    /// <summary>
    /// Closes the popup as the quit button does.
    /// </summary>
    private void CloseMenu(bool notifyCallback)
    {
        this.CloseMenu(QuitButtonResult.Quit, notifyCallback);
    }

    /// <summary>
    /// Closes the popup; with notifyCallback the popup's response gets the button's result.
    /// </summary>
    private void CloseMenu(QuitButtonResult result, bool notifyCallback)
    {
        this.CloseMenu();
        // A response is sent only when asked for and when the popup has one; the result is passed
        // as its int value.
        if (notifyCallback && this._messagePopup != null && this._messagePopup.HasResponse())
            this._messagePopup.HandleResponse((int)result);
    }
}
}
