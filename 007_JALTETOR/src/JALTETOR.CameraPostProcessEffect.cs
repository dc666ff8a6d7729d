/*
 * Abstract base for camera effects: subclasses implement OnAdd, OnRemove and OnUpdate, and each
 * method receives the TopDownCameraLogic it acts on.
 */
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x200080E")]
public abstract class CameraPostProcessEffect
{
    [Token(Token = "0x6001BD3")]
    public abstract void OnAdd(TopDownCameraLogic cameraLogic);

    [Token(Token = "0x6001BD4")]
    public abstract void OnRemove(TopDownCameraLogic cameraLogic);

    [Token(Token = "0x6001BD5")]
    public abstract void OnUpdate(TopDownCameraLogic cameraLogic);
}
