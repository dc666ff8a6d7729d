namespace JALTETOR;

/// <summary>
/// Hands out panels from a cache of lists keyed by type and takes them back for reuse.
/// </summary>
public class WidgetManager : BELLENO.Core.Utils.MustCallDestroy, BELLENO.Core.IGameSystem
{
    private UnityEngine.GameObject _root;

    private System.Collections.Generic.Dictionary<
        System.Type,
        System.Collections.Generic.List<Widget>
    > _cache;

    /// <summary> The widget manager of the running game, set when it is created. </summary>
    public static WidgetManager Instance { get; private set; }

    public WidgetManager() { Instance = this; }

    public override void Destroy() { }

    /// <summary>
    /// Gets a panel of the prefab type under the given parent.
    /// </summary>
    public T Get<T>(T prefab, UnityEngine.Transform parent) 
        where T : Widget { return null; }

    public void Return<T>(T widget) 
        where T : Widget { }

    /// <summary>
    /// Makes a new copy of the widget prefab under the parent.
    /// </summary>
    public WidgetBase InstancePrefabWidget(WidgetBase prefab, UnityEngine.Transform parent)
        => prefab != null ? UnityEngine.Object.Instantiate(prefab, parent) : null;
}
