/*
 * A serializable score band with Min and Max bounds and a colour. The struct itself does not
 * enforce any order between Min and Max.
 */
using System;
using UnityEngine;

namespace JALTETOR.UI;

[Serializable]
public struct StudentAssessmentScore
{
    public float Min;

    public float Max;

    public Color Color;
}
