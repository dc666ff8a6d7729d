using BELLENO.Core;
using UnityEngine;
using static BELLENO.Core.Platform;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using TMPro;
using System.Runtime.CompilerServices;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;
using System;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine.UI;

/// @file FrontendNewsFeedUIActionButtonControls.cs
/// <summary>
/// Logic to control the news feed action button default onClick actions
///  </summary>
[RequireComponent(typeof(BELLENO.Core.UI.UIButton))]
public partial class FrontendNewsFeedUIActionButtonControls : MonoBehaviour
{
    [SerializeField]
    private TMP_Text _actionTextUI;
    
    private BELLENO.Core.UI.UIButton _uiButton;
    private string _actionURL;
    private DLCName? _actionDLCName;
    private bool _isPlatformStorePageOpen;
    
    public string actionText
    {
        get { return _actionTextUI != null ? _actionTextUI.text : null; }
        set {
            if (_actionTextUI != null)
            {
                _actionTextUI.text = value;
            }
        }
    }
    
    public string actionURL 
    {
        get { return _actionURL; }
        set
        {
            _actionURL = value;
        }
    }
    
    public DLCName? actionDLCName 
    {
        get { return _actionDLCName; }
        set
        {
            _actionDLCName = value;
        }
    }

    public bool isPlatformStorePageOpen
    {
        get { return _isPlatformStorePageOpen; }
    }

    private bool shouldButtonBeVisible
    {
        // A DLC name alone is enough; the URL may be empty in that case.
        get { return !String.IsNullOrEmpty(actionURL) || actionDLCName != null; }
    }

    public void UpdateInput()
    {
       if(isButtonActive)
       {
            _uiButton.OnUpdateInput();
       }
    }
    
    
    public bool isButtonActive 
    {
        get { return _uiButton.IsActive(); }
        set
        {
            _uiButton.enabled = value;
        }
    }
    
    private void Awake()
    {
        if (_actionTextUI == null)
            _actionTextUI = FindObjectOfType<TMP_Text>();

        _uiButton = GetComponent<BELLENO.Core.UI.UIButton>();
    }

    private void Start()
    {
        if(_uiButton != null)
        {
            _uiButton.OnClick.AddListener(OnButtonClicked);
        }
    }
    
    /// When pressed opens up the DLC store page, or the actionURL web address in browser
    private void OnButtonClicked()
    {
        // The DLC branch wins whenever a DLC name is set, even if a URL is also set.
        if(actionDLCName != null)
        {
            JALTETOR.DLCManager dlcManager = JALTETOR.DLCManager.Instance;
            if(dlcManager != null)
            {
                IDLCConfig dlcConfig;
                // An unknown DLC or one that is not installed makes the click do nothing, with no
                // fallback to the URL.
                if(dlcManager.TryGetDLCConfig(_actionDLCName.Value, out dlcConfig))
                {
                    // Note: We would expect that the dlcConfig is also actively installed, but things could
                    // change, so make sure we stop if this is not true.
                    if (dlcManager.IsDLCInstalled(dlcConfig))
                    {
                        var frontEnd = this.GetNewsFeedUI()?.frontend;

                        if(frontEnd != null)
                        {
                            // NOTE: This SetCommand() call is made *before* attempting open the dlc product page specifically because we want to encode
                            // the news feed dlc announcement in the current state. Then if the user selects "Back" from the web store back to the game, we want them to land on the announcement article itself.
                            frontEnd.SetCommand(new FrontendGoToDirectDLCStackCommand(frontEnd.currentState, dlcConfig));
                        }
                        
                        StartCoroutine(OpenProductPageForDLC(dlcConfig));
                    }
                }
            }
        }
        else if(actionURL != null)
        {
            Application.OpenURL(actionURL);
        }
    }

    private IEnumerator OpenProductPageForDLC(IDLCConfig dlcConfig)
    {
        // The Button is disabled while the store page is open so repeated clicks cannot start a
        // second page.
        if (TryGetComponent<Button>(out var button)) 
        {
            button.interactable = false;
        }

        _isPlatformStorePageOpen = true;
        // Runs on the frontend's coroutine so the wait outlives this component; with no news feed
        // UI or frontend it yields null and finishes next frame.
        yield return this.GetNewsFeedUI()?.frontend?.StartCoroutine(dlcConfig.ProductStorePageOpenPlatformPrefab.ShowAndWaitForCompletion());
        _isPlatformStorePageOpen = false;

        if (button != null)
        {
            button.interactable = true;
        }
    }
}
