/*
 * Shows a room's marketing campaign: the campus and course reputation figures, and either the
 * empty layout or the running campaign's name, progress bar, hourly progress and reputation
 * report. Set stores the room and draws the view from whichever campaign GetActiveCampaign finds.
 * Starting a campaign picks the next definition the room qualifies for and redraws. Dismissing
 * opens a confirmation box whose handle is kept in _cancelMessage, so that Destroy can cancel a
 * box that is still open.
 */
using System;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using Random = UnityEngine.Random;

namespace JALTETOR
{
    public class WidgetMarketing : WidgetUpdate
    {
        [SerializeField]
        private TMPro.TMP_Text _textCampaignName;
        [SerializeField]
        private TMPro.TMP_Text _textCampaignProgress;
        [SerializeField]
        private TMPro.TMP_Text _textCampaignReport;
        [SerializeField]
        private WidgetBar _barProgress;
        [SerializeField]
        private PelteNiaLayoutGroup _layoutTimer;
        [SerializeField]
        private UIButton _buttonStart;
        [SerializeField]
        private UIButton _buttonDismiss;

        /// <summary>
        /// Objects under _rootEmpty are shown only when no campaign is active, and objects under
        /// _rootInProgress only while one is; SetInProgress switches both sets together.
        /// </summary>
        [SerializeField]
        private Transform[] _rootEmpty;
        [SerializeField]
        private Transform[] _rootInProgress;
        [SerializeField]
        private Transform _rootProgress;

        [SerializeField]
        private Transform _rootProgressCourse;
        [SerializeField]
        private Transform _rootProgressCampusRep;
        [SerializeField]
        private TMPro.TMP_Text _textProgressCourse;
        [SerializeField]
        private TMPro.TMP_Text _textProgressCampusRep;

        [SerializeField]
        private Color _colorNameRunning;
        [SerializeField]
        private Color _colorNameNotStarted;

        /// <summary>
        /// Set assigns this, and every handler below reads it, so Set must run before a start or
        /// dismiss is handled.
        /// </summary>
        private RoomInstance _room;

        private Action<WidgetMarketing> _func;

        /// <summary>
        /// Records whether the last SetProgress call found a campaign.
        /// </summary>
        private bool _hasCampaign;
        /// <summary>
        /// Not null only while the cancel confirmation is on screen; both its callback and Destroy
        /// clear it.
        /// </summary>
        private Message _cancelMessage;

        /// <summary>
        /// Offers no single focus target; navigation is wired through SetNavigationOnUp and
        /// SetNavigationOnDown instead.
        /// </summary>
        public override UINavigationFocus MainFocus
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The body is empty and base.Awake is not called, so the base class's Awake work does not
        /// run for this widget.
        /// </summary>
        protected override void Awake()
        {

        }

        public void Set(RoomInstance room)
        {
            _room = room;

            SetProgress(GetActiveCampaign(room));
        }

        /// <summary>
        /// The reputation labels are refreshed on every call, even when there is no campaign, and
        /// the layout is switched before the early return so that a null campaign still shows the
        /// empty state.
        /// </summary>
        private void SetProgress(MarketingCampaign campaign)
        {
            _textProgressCampusRep.text = GameManager.Session.CampusReputation.Value.ToString();
            // The cast truncates, so a tutor reputation of 72.9 shows as "72 %".
            _textProgressCourse.text = $"{(int)_room.Attributes.TutorReputation.Value} %";

            SetInProgress(campaign != null);

            if (campaign == null)
            {
                _hasCampaign = false;
                return;
            }

            _hasCampaign = true;

            // LocName is used as a format string, and the room's display name fills {0}.
            _textCampaignName.text = String.Format(campaign.Data.LocName, _room.Attributes.DisplayName);
            _barProgress.Set(campaign.CurrentProgressPercentage, campaign.MaxProgressPercentage, campaign.MinProgressPercentage);
            // The hourly progress is shown with one decimal place, so 2.46 shows as "2.5".
            _textCampaignProgress.text = String.Format(campaign.Data.LocProgress, campaign.Impact.ProgressPerHour.ToString("0.0"));
            // An impact at or below zero is shown as "0", so a negative value never appears; 3.14
            // shows as "3.1" and -0.4 shows as "0".
            _textCampaignReport.text = String.Format(campaign.Data.LocProgressReport, _room.Attributes.DisplayName,
                    campaign.Impact.CampusReputation <= 0f ? "0" : campaign.Impact.CampusReputation.ToString("0.0"),
                    campaign.Impact.CourseReputation <= 0f ? "0" : campaign.Impact.CourseReputation.ToString("0.0"));
        }

        /// <summary>
        /// The search starts just after the slot of the last completed campaign and stops at the
        /// first definition whose required course reputation is within the room's rounded tutor
        /// reputation. With 5 definitions and 2 completed, index is 1 and the search starts at 2.
        /// With 7 completed, 6 % 5 is also 1. With none completed, -1 % 5 is -1 in C#, so the
        /// search starts at 0. The search does not wrap, and if nothing qualifies no campaign is
        /// started.
        /// </summary>
        private void OnStartCampaign()
        {
            var index = (_room.CompletedMarketingCampaigns.Count - 1) % GameManager.Core.GameData.Marketing.Data.Count;
            for (var i = index + 1; i < GameManager.Core.GameData.Marketing.Data.Count; ++i)
            {
                var data = GameManager.Core.GameData.Marketing.Data[i];
                // The tutor reputation is rounded before the comparison, so 59.6 meets a
                // requirement of 60.
                if (data.CourseReputationRequired <= Mathf.RoundToInt(_room.Attributes.TutorReputation.Value))
                {
                    GameManager.Session.MarketingManager.StartCampaign(_room, data);
                    break;
                }
            }

            // The view is redrawn whether or not a campaign started.
            SetProgress(GetActiveCampaign(_room));
        }

        private void OnDismissCampaign()
        {
            // The name is read before the box opens so that it can go into the confirmation text.
            var name = GetActiveCampaign(_room)?.Data.LocName;
            var marketingManager = GameManager.Session.MarketingManager;

            _cancelMessage = GameManager.Hud.MessageScreen.ShowMessage(
                String.Format(LocalizationHelper.GetLocalisation(LocDictionary.Marketing, Locs.Marketing.Campaigns.CancelMessage), name),
                (int choice) =>
                {
                    // Once the handle has been cleared, for example by Destroy, a late call
                    // returns false without cancelling anything.
                    if (_cancelMessage == null) return false;
                    _cancelMessage = null;

                    // Choice 0 confirms; the campaign is cancelled and the empty state is drawn at
                    // once, without looking the campaign up again.
                    if (choice == 0)
                    {
                        marketingManager.CancelActiveCampaign(_room);
                        SetProgress(null);
                    }

                    // A choice of -1 yields false, and any other choice yields true.
                    return choice != -1;
                },
                MessageUI.EMessageType.OptionAccept,
                LocalizationHelper.GetLocalisation(LocDictionary.Marketing, Locs.Marketing.Campaigns.Cancel),
                LocalizationHelper.GetLocalisation(LocDictionary.Marketing, Locs.Marketing.Campaigns.CancelDesc),
                null,
                null);
        }

        /// <summary>
        /// The room's own active campaign wins. Otherwise the session's active room event is used
        /// if it is a marketing event for this room. The null-conditionals give null when there is
        /// no session or no session data.
        /// </summary>
        private static MarketingCampaign GetActiveCampaign(RoomInstance room)
        {
            if (room.ActiveMarketingCampaign != null)
            {
                return room.ActiveMarketingCampaign;
            }
            else if (GameManager.Session?.SessionData?.ActiveRoomEvent is MarketingRoomEvent active && active.RoomID == room.ID)
            {
                return active.Campaign;
            }
            else
            {
                return null;
            }
        }

        private void SetInProgress(bool inProgress)
        {
            foreach (var root in _rootEmpty)
            {
                root.gameObject.SetActive(!inProgress);
            }

            foreach (var root in _rootInProgress)
            {
                root.gameObject.SetActive(inProgress);
            }

            // The progress root follows the in-progress state, the same as the _rootInProgress
            // objects.
            _rootProgress.gameObject.SetActive(inProgress);
        }

        public override void Destroy()
        {
            // Optimisation - WidgetManager is going to Destroy all of the widgets on the way back to the GameScreen
            //  There may still be active messages etc screens which means that this widget has no purpose
            if (_cancelMessage != null)
            {
                GameManager.Hud.MessageScreen.Cancel(_cancelMessage);
                // Clearing the handle makes the confirmation callback return early if it still
                // runs, so the campaign is not cancelled afterwards.
                _cancelMessage = null;
            }
        }

        public void Get(Action<WidgetMarketing> func)
        {
            _func = func;

            Refresh();
        }

        public override void Refresh()
        {
            Refresh();
        }

        public override void SetNavigationOnUp(UINavigationFocus focus)
        {
            _layoutTimer.SetNavigationOnUp(focus);
        }

        /// <summary>
        /// Start leads down to the first UINavigationFocus found on the timer layout or its
        /// children, while Dismiss leads down to the focus passed in.
        /// </summary>
        public override void SetNavigationOnDown(UINavigationFocus focus)
        {
            _buttonStart.SetNavigationOnDown(_layoutTimer.GetComponentInChildren<UINavigationFocus>());
            _buttonDismiss.SetNavigationOnDown(focus);
        }
    }
}
