/*
 * Configures template limits as an asset with an ID: a default maximum per room, plus a list of
 * overrides that each pair a room type with its own maximum.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR;

[Serializable]
public struct RoomTemplateMaxOverride
{
    public RoomType RoomType;
    public int MaxTemplates;
}

public class RoomTemplatesConfig : ScriptableObjectWithID
{
    public int MaxTemplatesPerRoom;
    public List<RoomTemplateMaxOverride> MaxTemplatesOverrides;
}
