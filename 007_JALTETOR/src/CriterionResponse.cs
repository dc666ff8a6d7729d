namespace JALTETOR
{
    /// <summary>
    /// The answer a search criterion gives for an interaction: asked for, or found.
    /// </summary>
    public enum CriterionResponse
    {
        Requested,
        Found,
    }
}
