using System.Collections.Generic;
using CalviZa;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Persisted room state, with every link to another object stored as an ID.
/// </summary>
public struct RoomSaveData
{
	// Fields
	public int Id; // 0x0
	public int FloorAreaId; // 0x4
	public int ParentRoomId; // 0x8
	public int RenovationOfAreaId; // 0xC
	public int DefinitionID; // 0x10
	public long VisualOverrideIDFloor; // 0x18
	public long VisualOverrideIDWall; // 0x20
	public int PurchaseAmountPaid; // 0x28
	public int ConstructionProgress; // 0x2C
	public int PlotLayerCreatedIn; // 0x30
	public GridCoord Anchor; // 0x34
	public Vector3 WorldPosition; // 0x3C
	/// <summary>
	/// Two-dimensional mask of the tiles the room covers, measured from Anchor.
	/// </summary>
	public bool[,] Tiles; // 0x48
	public bool RoomClosed; // 0x50
	public bool EventRoomModifiersEnabled; // 0x51
	public bool HasBeenPurchased; // 0x52
	public string DisplayName; // 0x58
	/// <summary>
	/// Items are read from older saves but no longer written here.
	/// </summary>
	[LoadButDontSave]
	public List<ItemSaveData> Items; // 0x60
	public RoomSettingsSaveData Settings; // 0x68
}
