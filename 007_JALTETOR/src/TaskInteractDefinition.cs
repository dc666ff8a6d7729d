/*
 * Declares a serializable task definition, built on TaskDefinition over EDBTaskInteract, whose
 * public fields configure an interaction task: the interaction target, where to store an optional
 * index, how to select among search results, which phase to run until and which phase counts as
 * success, an animator integer parameter, and two stay flags. The overrides work on one
 * EDBTaskInteract element, taking it by ref to build, append or restore it and by in to save it.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.Serialization;
using InAttribute = System.Runtime.InteropServices.InAttribute;

namespace JALTETOR;

[Serializable]
[Token(Token = "0x20004C3")]
public class TaskInteractDefinition : TaskDefinition<EDBTaskInteract>
{
	[Token(Token = "0x40012A0")]
	[FieldOffset(Offset = "0x130")]
	public LogLevel TreatFailAs;

	/// <summary>
	/// SerializeReference makes Unity store this field by reference, which keeps the concrete
	/// subclass of the assigned object and allows a null value.
	/// </summary>
	[Token(Token = "0x40012A1")]
	[FieldOffset(Offset = "0x138")]
	[SerializeReference]
	public DynamicEntity_Interaction Target;

	/// <summary>
	/// Also serialized by reference, so a subclass of DynamicInt assigned here keeps its own type
	/// when saved and loaded.
	/// </summary>
	[Token(Token = "0x40012A2")]
	[FieldOffset(Offset = "0x140")]
	[SerializeReference]
	public DynamicInt StoreOptionalIndexTo;

	[Token(Token = "0x40012A3")]
	[FieldOffset(Offset = "0x148")]
	[FormerlySerializedAs("Select")]
	public SelectMethod Select;

	[Token(Token = "0x40012A4")]
	[FieldOffset(Offset = "0x150")]
	[FormerlySerializedAs("AmongSearch")]
	public InteractionSearch AmongSearch;

	[Token(Token = "0x40012A5")]
	[FieldOffset(Offset = "0x158")]
	public TaskInteractPhase DoUntil;

	[Token(Token = "0x40012A6")]
	[FieldOffset(Offset = "0x15C")]
	public TaskInteractPhase SuccessWhen;

	/// <summary>
	/// Data saved under either older field name, Optional or OptionalID, still loads into this
	/// field.
	/// </summary>
	[Token(Token = "0x40012A7")]
	[FieldOffset(Offset = "0x160")]
	[FormerlySerializedAs("Optional")]
	[FormerlySerializedAs("OptionalID")]
	public AnimIntParam AnimOptionalID;

	[Token(Token = "0x40012A8")]
	[FieldOffset(Offset = "0x168")]
	public bool StayInInteractionGraph;

	[Token(Token = "0x40012A9")]
	[FieldOffset(Offset = "0x169")]
	public bool StayInInteractionSocialGroup;

	[Token(Token = "0x170001BB")]
	private bool _specifyTarget
	{
		[Token(Token = "0x6000F19")]
		[Address(RVA = "0xCF9800", Offset = "0xCF8200", VA = "0x180CF9800")]
		get
		{
			return default(bool);
		}
	}

	[Token(Token = "0x170001BC")]
	private string _targetLabel
	{
		[Token(Token = "0x6000F1A")]
		[Address(RVA = "0xCF9810", Offset = "0xCF8210", VA = "0x180CF9810")]
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Being static, this filter cannot read any instance field, so its choices for DoUntil are the
	/// same for every definition, unlike FilterSuccessWhen below.
	/// </summary>
	[Token(Token = "0x6000F1B")]
	[Address(RVA = "0xCF9860", Offset = "0xCF8260", VA = "0x180CF9860")]
	private static IEnumerable<TaskInteractPhase> FilterDoUntil()
	{
		return null;
	}

	[Token(Token = "0x6000F1C")]
	[Address(RVA = "0xCF9930", Offset = "0xCF8330", VA = "0x180CF9930")]
	private IEnumerable<TaskInteractPhase> FilterSuccessWhen()
	{
		return null;
	}

	[Token(Token = "0x6000F1E")]
	[Address(RVA = "0xCF9C90", Offset = "0xCF8690", VA = "0x180CF9C90", Slot = "9")]
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}

	[Token(Token = "0x6000F15")]
	[Address(RVA = "0xCF9060", Offset = "0xCF7A60", VA = "0x180CF9060", Slot = "30")]
	public override void CreateBlittable(ref EDBTaskInteract element, GraphDefinition graph)
	{
	}

	[Token(Token = "0x6000F16")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "27")]
	protected override void AppendBlittable(ref EDBTaskInteract element, Graph graph)
	{
	}

	/// <summary>
	/// The saved data and restore parameters arrive as in, so this method reads them and cannot
	/// replace them.
	/// </summary>
	[Token(Token = "0x6000F17")]
	[Address(RVA = "0xCF9380", Offset = "0xCF7D80", VA = "0x180CF9380", Slot = "29")]
	protected override void RestoreSaveDataInternal(ref EDBTaskInteract element, Graph graph, in ITaskSaveData data, in TaskRestoreParameters parameters)
	{
	}

	/// <summary>
	/// Receiving the element by in lets this read the element without being able to reassign it.
	/// </summary>
	[Token(Token = "0x6000F18")]
	[Address(RVA = "0xCF9700", Offset = "0xCF8100", VA = "0x180CF9700", Slot = "28")]
	protected override ITaskSaveData SaveInternal(in EDBTaskInteract element)
	{
		return null;
	}

	[Token(Token = "0x6000F1D")]
	[Address(RVA = "0xCF9BF0", Offset = "0xCF85F0", VA = "0x180CF9BF0", Slot = "5")]
	public override List<StaticString> GetEvents()
	{
		return null;
	}
}
