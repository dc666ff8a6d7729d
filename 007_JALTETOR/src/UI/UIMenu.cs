/*
 * Identifies menus and menu-related UI elements. None is -1, so the real entries start at 0 with
 * HubRoomsMenu, which means default(UIMenu) is HubRoomsMenu rather than None.
 */
namespace JALTETOR.UI;

public enum UIMenu
{
    None = -1,

    HubRoomsMenu,

    HubItemsMenu,

    HubLandscapingMenu,

    HubHireMenu,

    BuildMenu,

    HireMenuCV,

    InboxMenu,

    AwardsMenu,

    CourseManagementMenu,

    StartNewYearMenu,

    TimelineButton,

    PlotMenu,

    OverviewHubMenu,

    TimetableMenu,
}
