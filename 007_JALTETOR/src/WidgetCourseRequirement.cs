/*
 * Holds the image, text, colour and icon-root references for one course requirement entry,
 * together with the Data record that the entry displays. Assigning RequirementData stores the
 * record and then passes it to Set. SetData builds such a record from a course, a repeat count and
 * a repeat cost, and then assigns it.
 */
using UnityEngine;

namespace JALTETOR;

public partial class WidgetCourseRequirement : Widget
{
    [SerializeField]
    private UnityEngine.UI.Image _imageContainer;

    [SerializeField]
    private UnityEngine.UI.Image _imageIcon;

    [SerializeField]
    private TMPro.TMP_Text _textMain;

    [SerializeField]
    private TMPro.TMP_Text _textSub;

    [SerializeField]
    private UnityEngine.Color _colorIcon;

    [SerializeField]
    private UnityEngine.Color _colorIconTick;

    [SerializeField]
    private UnityEngine.Color _colorIconNecessary;

    [SerializeField]
    private UnityEngine.Color _colorIconLocked;

    [SerializeField]
    private UnityEngine.Transform _rootIconTick;

    [SerializeField]
    private UnityEngine.Transform _rootIconNecessary;

    [SerializeField]
    private UnityEngine.Transform _rootIconLocked;

    [SerializeField]
    private TooltipSpawner _tooltipSpawner;

    /// <summary>
    /// Holds the handle of the asynchronous load for the icon sprite.
    /// </summary>
    private BELLENO.Core.Addressables.SpriteAsyncOperationHandle _imageIconOperationHandle;

    public void Set(WidgetCourseRequirement.Data data) { }

    /// <summary> The requirement shown; setting it shows it. </summary>
    public WidgetCourseRequirement.Data RequirementData
    {
        get => _requirementData;
        set
        {
            // The field is written before Set runs, so the getter already returns the new record
            // while Set is running.
            _requirementData = value;
            Set(value);
        }
    }

    /// <summary>
    /// Backing store for RequirementData. It is null until the property is first assigned.
    /// </summary>
    private WidgetCourseRequirement.Data _requirementData;

    /// <summary>
    /// Shows a course a campus event needs, with the number of repeats and their cost.
    /// </summary>
    public void SetData(CourseConfig course, int baseRepeatCount, int repeatCost)
    {
        // Only Title, SubText and Tooltip are filled, so Icon stays null and State stays Default.
        // For example, a repeat count of 3 and a cost of 250 give SubText "3" and Tooltip "250",
        // formatted with the current culture.
        RequirementData = new WidgetCourseRequirement.Data
        {
            Title = course.CourseName.GetLocalisedString(),
            SubText = baseRepeatCount.ToString(),
            Tooltip = repeatCost.ToString(),
        };
    }

    /// <summary> The requirement's icon image. </summary>
    public UnityEngine.UI.Image icon => _imageIcon;

    public override void Destroy() { }

    public class Data
    {
        /// <summary>
        /// Default is 0, so a new Data whose State is never set is in the Default state.
        /// </summary>
        public enum EIconState
        {
            Default = 0,
            Tick = 1,
            Necessary = 2,
            Locked = 3,
        }

        public string Title;

        public string SubText;

        public string Tooltip;

        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite Icon;

        public WidgetCourseRequirement.Data.EIconState State;

        public string name;
        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite icon;
        public int count;

        /// <summary>
        /// Requirement entries read from the course's "Name:Level" and "Stock:Level:Quantity" lists.
        /// </summary>
        public string nameID;
        public string iconId;
        public int level;
        public bool satisfied;
        public string stockName;
        public int summinedValue;
        public string quantityText;
        public string quantityTextTooltip;
        public bool addedToTeamShouldShow;
    }
}
