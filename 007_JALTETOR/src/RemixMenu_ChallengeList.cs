using System.Collections.Generic;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR {
/// <summary>
/// List items 
/// </summary>
public class RemixChallengeData : ScrollViewItem.IData
{
    /// <inheritdoc />
    public int Index { get; set; }
    
    public RemixChallengeLiteConfig Config;
    /// <summary>
    /// Reference to the parent list so that users can get the list item data (which in turn can get the smart data)
    /// </summary>
    public RemixMenu_ChallengeList ParentList;
}

/// <summary>
/// Displays a list of all available Remix challenges
/// </summary>
public partial class RemixMenu_ChallengeList : MonoBehaviour, IScrollViewContentDataProvider
{
    [SerializeField] private ScrollViewContent _scrollViewContent;
    [SerializeField] private RemixMenu_ChallengeListItem _prefabItem;
    [SerializeField] private ScrollRect _scrollRect;

    /// <summary>
    /// The game's menu manager, which holds the virtual cursor's focus state.
    /// </summary>
    private MenuManager GameMenus => MenuManager.Instance;

    private RemixChallengeLiteConfig _selectedChallenge;
    
    /// <summary>
    /// Reference to the parent Remix menu
    /// </summary>
    private RemixMenu _remixMenu;

    private List<RemixChallengeLiteConfig> _allChallenges;
    
    /// <summary>
    /// List of scroll view data
    /// </summary>
    private List<RemixChallengeData> _data;

    /// <summary>
    /// List of list items that currently exist
    /// </summary>
    private List<RemixMenu_ChallengeListItem> _listItems = new();

    public RemixChallengeLiteConfig SelectedChallenge => this._selectedChallenge;
    
    /// <inheritdoc />
    public BELLENO.Core.UI.UINavigationFocus InitialFocus
    {
        get
        {
            for (var i = 0; i < this._listItems.Count; i++)
            {
                if (this._listItems[i].IsRelevant == true) return this._listItems[i].NavigationFocus;
            }
            
            return null;
        }
    }

    private void Awake()
    {
        this._scrollViewContent.DataProvider = this;
    }

    public void Setup(RemixMenu remixMenu, IEnumerable<RemixChallengeLiteConfig> challenges)
    {
        Canvas.ForceUpdateCanvases();

        this._remixMenu = remixMenu;
        if (this._allChallenges == null)
        {
            this._allChallenges = new();
        }
        else this._allChallenges.Clear();
        this._allChallenges.AddRange(challenges);

        this._selectedChallenge = null;

        this.RefreshData();
    }

    public void UpdateInput()
    {
#if BELLENO
        if (this._scrollRect.Viewport.rect.Contains(Cursor.ActiveVirtualPosition))
        {
            var scrollDelta = InputSystem.Scroll();
            this.ScrollVertical(scrollDelta.y);
        }
#endif
        
        foreach (var item in this._listItems)
        {
            item.UpdateInput();
        }
    }
    
    private void ScrollVertical(float direction)
    {
        var prevVerticalNormalizedPosition = this._scrollRect.verticalNormalizedPosition;

        var scrollMultiplier = 0.25f;
        this._scrollRect.verticalNormalizedPosition -= direction * scrollMultiplier;

        this.ProcessVirtualCursorFocus(direction, prevVerticalNormalizedPosition);
    }

    private void ProcessVirtualCursorFocus(float scrollDelta, float prevVerticalNormalizedPosition)
    {
        var foundNewFocus = false;

        if (scrollDelta == 0f) return;
        
        if (this.GameMenus.UIMode == BELLENO.Core.UI.UINavigationFocus.Mode.Cursor && !this.GameMenus.VirtualCursorHasMoved)
        {
                for (var i = 0; i < this._listItems.Count; i += 1)
                {
                    var item = this._listItems[i].NavigationFocus;
                    if (!item.gameObject.activeInHierarchy) continue;
                    
                    if (item.Rect.Contains(VirtualCursor.Instance.Position))
                    {
                        this.GameMenus.SetVirtualCursorFocus(this._listItems[i].NavigationFocus);
                        
                        // Kind of a bad usage of this value. SetVirtualCursorFocus sets this to true to prevent changes to focus.
                        // Here, we can use this to limit us to 1 option hovered over at a given time, as we need a cooldown before
                        // we process input inside another potentially contained element.
                        this.GameMenus.VirtualCursorHasMoved = false;
                        
                        foundNewFocus = true;
                        
                        break;
                    }
                }

            if (!foundNewFocus)
            {
                // Hit the edge, don't wait until we can find a new focused item
                this.GameMenus.VirtualCursorHasMoved = false;
                this.GameMenus.SetCanMoveVirtualCursor(0.25f);
                
                // Restore previous scroll position if we've reached the max bounds of the scrollview
                this._scrollRect.verticalNormalizedPosition = prevVerticalNormalizedPosition;
            }
        }
    }

    private void RefreshData()
    {
        if (this._data != null && this._data.Count > 0)
        {
            for (var i = 0; i < this._data.Count; i++)
            {
                this._data[i].Config = null;
            }

            this._data.Clear();
        }
        else
        {
            this._data = new();
        }

        for (var i = 0; i < this._allChallenges.Count; i++)
        {
            this._data.Add(new()
            {
                Index = i,
                Config = this._allChallenges[i],
                ParentList = this,
            });
        }

        this._scrollViewContent.InvalidateOrder();
        this._scrollViewContent.UpdateLayout();
    }
    
    public int GetItemDataCount() => this._data.Count;

    public ScrollViewItem GetItemPrefab() => this._prefabItem;

    public ScrollViewItem.IData GetItemData(int index) => this._data[index];

    public void OnItemCreated(ScrollViewItem scrollViewItem)
    {
        if (scrollViewItem is RemixMenu_ChallengeListItem listItem)
        {
            if (this._listItems == null)
                this._listItems = new();
            this._listItems.Add(listItem);
        }
    }

    public RemixMenu_ChallengeListItem GetListItem(RemixChallengeLiteConfig remixChallengeConfig)
    {
        foreach (var item in this._listItems)
        {
            if (item.RemixChallengeConfig == remixChallengeConfig)
                return item;
        }

        return null;
    }
    
    /// <summary>
    /// Callback for when a challenge is selected from this list.
    /// </summary>
    public void OnChallengeSelected(RemixMenu_ChallengeListItem challengeItem)
    {
        if (challengeItem == null)
            this._remixMenu.OnChallengeSelected(null);
        else this._remixMenu.OnChallengeSelected(challengeItem.RemixChallengeConfig);

        foreach (var item in this._listItems)
        {
            item.SetSelected(item == challengeItem);
        }

        this._selectedChallenge = challengeItem?.RemixChallengeConfig;
    }
    
    private void OnChallengeHighlight(RemixMenu_ChallengeListItem challengeItem)
    {
        if (challengeItem == null)
            return;
        
        challengeItem.NavigationFocus.ScrollToThis(this._scrollRect.content, this._scrollRect.viewport);

        this._remixMenu.OnChallengeSelected(challengeItem.RemixChallengeConfig);
    }
}
}
