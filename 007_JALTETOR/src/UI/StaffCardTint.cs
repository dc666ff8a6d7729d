/*
 * A serializable tint for one StaffType: a card colour and a separate qualification colour.
 */
using System;
using UnityEngine;

namespace JALTETOR.UI;

[Serializable]
public class StaffCardTint
{
    public StaffType Definition;

    public Color Color;

    public Color QualificationColor;
}
