/*
 * Saved room settings, made of two lists of asset IDs: excluded course assets and disabled
 * permission assets.
 */
using System.Collections.Generic;
using UnityEngine;
using Unity.Mathematics;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace JALTETOR;

public struct RoomSettingsSaveData
{
    public List<int> ExcludedCourseAssetIDs;
    public List<int> DisabledPermissionAssetIDs;
}
