/*
 * Five ways a menu can be loaded: preloaded, or loaded and unloaded on demand, synchronously or
 * asynchronously, optionally also destroying the menu handle.
 */
namespace JALTETOR.UI;

public enum AsyncMenuLoadType
{
	Preload,
	LoadAndUnloadOnDemand,
	LoadAndUnloadOnDemandAsync,
	LoadAndUnloadMenuAndDestroyMenuHandleOnDemand,
	LoadAndUnloadMenuAndDestroyMenuHandleOnDemandAsync
}
