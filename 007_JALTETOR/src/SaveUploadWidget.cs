/*
 * Drives online save upload and download from two buttons and holds a localised string for every
 * title, confirmation, progress and error prompt. Work runs as coroutines on the shared
 * CoroutineHelper singleton. CoroutineWrapper records whichever inner routine it is running in
 * _currentRoutine, so Abort can stop both the wrapper and that inner routine. Abort then shows an
 * error confirmation whose action stops and cancels OnlineSaveSync and unlocks the settings menu.
 */
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.UI;
using GalmeVo;
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    public class SaveUploadWidget : MonoBehaviour
    {
        [SerializeField]
        private UIButton _uploadButton;
        [SerializeField]
        private UIButton _downloadButton;

        /// <summary>
        /// Set only while CoroutineWrapper is running a routine; Abort reads it to stop that
        /// routine.
        /// </summary>
        private IEnumerator _currentRoutine;
        private IEnumerator _wrapperRoutine;

        [SerializeField]
        private LocalisedString _saveUploadTitle;
        [SerializeField]
        private LocalisedString _saveUploadTitleError;
        [SerializeField]
        private LocalisedString _saveDownloadTitle;
        [SerializeField]
        private LocalisedString _saveDownloadTitleError;

        [SerializeField]
        private LocalisedString _saveUploadErrorProcess;
        [SerializeField]
        private LocalisedString _saveUploadCheckingOnline;
        [SerializeField]
        private LocalisedString _saveUploadUploadConfirm;
        [SerializeField]
        private LocalisedString _saveUploadUploadConfirmOverride;
        [SerializeField]
        private LocalisedString _saveUploadUploadInProgress;
        [SerializeField]
        private LocalisedString _saveUploadUploadComplete;

        [SerializeField]
        private LocalisedString _saveDownloadErrorProcess;
        [SerializeField]
        private LocalisedString _saveDownloadCheckingOnline;
        [SerializeField]
        private LocalisedString _saveDownloadNoSaves;
        [SerializeField]
        private LocalisedString _saveDownloadNoMetadata;
        [SerializeField]
        private LocalisedString _saveDownloadVersionTooNew;
        [SerializeField]
        private LocalisedString _saveDownloadVersionTooNewCanOverride;
        [SerializeField]
        private LocalisedString _saveDownloadConfirmation;
        [SerializeField]
        private LocalisedString _saveDownloadDownloadInProgress;
        [SerializeField]
        private LocalisedString _saveDownloadDownloadComplete;
        [SerializeField]
        private LocalisedString _saveDownloadInvalidCharacterLimit;

        private void OnEnable()
        {
        }

        private void OnUploadButton()
        {
        }

        /// <summary>
        /// The assignment inside the yield stores the routine and yields the same object, so Unity
        /// runs it as a nested coroutine while Abort can still reach it.
        /// </summary>
        private IEnumerator CoroutineWrapper(IEnumerator routine)
        {
            yield return _currentRoutine = routine;
            // Reached only when the nested routine finishes normally; if the wrapper is stopped
            // first this never runs, which is why Abort clears the field itself.
            _currentRoutine = null;
        }

        private IEnumerator UploadSaveRoutine()
        {
            yield return null;
        }

        private void OnDownloadButton()
        {
        }

        private IEnumerator DownloadSaveRoutine()
        {
            yield return null;
        }

        private void CloseSettingsMenu()
        {
        }

        private void SetSettingMenuLock(bool set)
        {
        }

        private IEnumerator ShowPrompt(MessagePopupDefinition definition, Func<int, bool> callback = null)
        {
            return default;
        }

        private void SendAnalytics(string type, bool success)
        {
        }

        /// <summary>
        /// StopCoroutine with an IEnumerator only stops coroutines started on that same
        /// MonoBehaviour, so both routines must have been started through the CoroutineHelper
        /// instance for this to take effect.
        /// </summary>
        private void Abort()
        {
            if (_wrapperRoutine != null)
            {
                Singleton<CoroutineHelper>.Instance.StopCoroutine(_wrapperRoutine);
            }

            // Fields are cleared even when they were already null, so a second Abort finds nothing
            // to stop.
            _wrapperRoutine = null;
            if(_currentRoutine != null)
            {
                Singleton<CoroutineHelper>.Instance.StopCoroutine(_currentRoutine);
            }

            _currentRoutine = null;
            // The LocalisedString converts implicitly to a string here. The upload error text is
            // the default and is replaced with the download text only when the upload button is
            // not active in the hierarchy.
            string message = _saveUploadErrorProcess;
            if(_uploadButton.gameObject.activeInHierarchy == false)
            {
                message = _saveDownloadErrorProcess;
            }

            // The null-coalesce guards against the conversion yielding null, so the popup always
            // receives a string.
            Singleton<MessagePopupManager>.Instance.BroadcastMessage(MessagePopupDefinition.GetConfirmationPopupDefinition(message ?? string.Empty, () =>
            {
                // The popup's action stops an upload and a download, cancels the sync and only
                // then unlocks the settings menu, so the menu stays locked until the online
                // operations have been told to stop.
                Singleton<OnlineSaveSync>.Instance.StopUpload();
                Singleton<OnlineSaveSync>.Instance.StopDownload();
                Singleton<OnlineSaveSync>.Instance.Cancel();
                SetSettingMenuLock(false);
            }, closeOnConfirm: false, disableAction: false));
        }
    }
}
