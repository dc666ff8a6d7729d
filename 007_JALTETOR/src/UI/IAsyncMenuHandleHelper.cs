/*
 * The hooks a helper for an AsyncMenuHandle implements. Setup receives the handle, OnLoad and
 * OnUnload receive the menu, and Destroy takes no arguments.
 */
namespace JALTETOR.UI;

public interface IAsyncMenuHandleHelper
{
	void Setup(AsyncMenuHandle handle);

	void OnLoad(MenuBase menu);

	void OnUnload(MenuBase menu);

	void Destroy();
}
