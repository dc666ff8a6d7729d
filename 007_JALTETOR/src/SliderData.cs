using System;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// What a slider shows: its range, step, value, how a value reads and whether it can be picked.
    /// </summary>
    public class SliderData
    {
        public bool CanBeSelected;
        public ESliderRepresentation Representation;
        public Func<float, string> DisplayValueMapping;
        public Vector2 MinMaxValue;
        public float StepSize;
        public float Value;
    }
}
