/*
 * A scene operation for unloading, constructed from another scene operation.
 */
namespace BELLENO.Core.Addressables;

public class AddressablesUnloadSceneOperation : AddressablesSceneOperation
{
    public AddressablesUnloadSceneOperation(IAddressablesSceneOperation scene)
    {
    }
}
