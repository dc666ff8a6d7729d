/*
 * Holds the state of an awards menu screen: serialized references to a root transform, three
 * animators, a slide array and three buttons, plus runtime fields for the slide position, whether
 * the screen is shown or asked to close, and an audio emitter.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using I2.Loc;

using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Core.UI;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Audio;

namespace JALTETOR
{
public class AwardsScreen : MenuBase
{
    /// <summary>
    /// Static readonly, so one value is shared by every instance of the screen.
    /// </summary>
    private static readonly int ParamOpen;
    private static readonly int ParamCrowd;
    private static readonly int ParamQuirk;
    [SerializeField]
    private Transform _rootScreen;
    [SerializeField]
    private Animator _animatorCurtains;
    [SerializeField]
    private Animator _animatorCrowd;
    [SerializeField]
    private Animator _animatorQuirks;
    [SerializeField]
    private int _quirkCount;
    [SerializeField]
    private AwardScreenSlide[] _slides;
    [SerializeField]
    private UIButton _buttonNext;
    [SerializeField]
    private UIButton _buttonEnd;
    [SerializeField]
    private UIButton _buttonOverview;
    const string StateOpen = "Open";
    const string StateExit = "Exit";
    private int _slideIndex;
    private bool _screenShown;
    private bool _requestClose;
    private AwardScreenSlide _slideCurrent;
    private AwardScreenSlide _slidePrevious;
    private AudioEmitter _audioLoop;

    /// <summary>
    /// Getter-only auto-properties can be assigned only by an initializer or a constructor.
    /// </summary>
    public UIButton ButtonEnd { get; }

    public UIButton ButtonOverview { get; }
}
}
