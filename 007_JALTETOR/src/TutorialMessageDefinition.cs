/*
 * Asset for one tutorial message: a localised title and body, plus a preset enum naming which
 * controls it covers, None by default.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
  public class TutorialMessageDefinition : ScriptableObjectWithID
  {
    public TutorialMessageDefinition.Preset MessagePreset;
    public LocalisedString Title;
    public LocalisedString Body;

    public enum Preset
    {
      None,
      CameraControls,
      ItemControls,
      AdvancedItemControls,
      BuildControls,
    }
  }
}
