namespace JALTETOR
{
    /// <summary>
    /// An animation parameter's hash, its name in the animator and the tier it drives (the base or the
    /// override actions, by the parameter's name), and a parameter made from a value.
    /// </summary>
    public static class AnimParamExtensions
    {
        extension(AnimParam param)
        {
            public int Hash => (int)param;

            public string NameValue() => param.ToString();

            public AnimTier GetAnalysedTier()
            {
                string name = param.ToString();
                if (name.StartsWith("bOverAct")) return AnimTier.Override;
                if (name.StartsWith("bBaseAct")) return AnimTier.Base;
                return AnimTier.None;
            }
        }

        extension(AnimParam)
        {
            public static AnimParam New(int value) => (AnimParam)value;
        }
    }
}
