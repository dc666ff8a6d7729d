using System;

namespace JALTETOR
{
    /// <summary>
    /// What a labelled slider shows: its label, the context text for a value, and the slider.
    /// </summary>
    public class TextAndSliderData
    {
        public string Label;
        public Func<float, string> ContextString;
        public SliderData Slider;
    }
}
