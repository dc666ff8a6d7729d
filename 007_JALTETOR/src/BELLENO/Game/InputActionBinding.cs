/*
 * A serializable pair of an InputActionAsset and an action GUID string. It only stores the two
 * values and does no lookup itself.
 */
using System;
using UnityEngine.InputSystem;

namespace BELLENO.Game;

[Serializable]
public struct InputActionBinding
{
    public InputActionAsset asset;

    public string actionGuid;
}
