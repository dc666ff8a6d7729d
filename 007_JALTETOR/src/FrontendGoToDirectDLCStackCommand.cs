using BELLENO.Core;

/// <summary>
/// A front-end command that goes straight to an add-on's page, remembering the screen it was made
/// from so that Back returns there.
/// </summary>
public class FrontendGoToDirectDLCStackCommand
{
    public object ReturnState { get; }
    public IDLCConfig DLCConfig { get; }

    public FrontendGoToDirectDLCStackCommand(object returnState, IDLCConfig dlcConfig)
    {
        ReturnState = returnState;
        DLCConfig = dlcConfig;
    }
}
