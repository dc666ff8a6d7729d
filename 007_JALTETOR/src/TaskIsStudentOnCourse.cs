/*
 * Holds the definition of the student-on-course task: a managed character reference and a course
 * definition. CreateBlittable converts these into an EDBTaskIsStudentOnCourse element with the
 * help of the graph. GetEvents and ValidateDataInternal are further TaskDefinition hooks it
 * overrides.
 */
using Il2CppDummyDll;
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

[Serializable]
[Token(Token = "0x20004E5")]
public class TaskIsStudentOnCourse : TaskDefinition<EDBTaskIsStudentOnCourse>
{
	/// <summary>
	/// [SerializeReference] makes Unity serialize Target by reference, so the concrete subtype of
	/// the character is kept.
	/// </summary>
	[FieldOffset(Offset = "0x68")]
	[Token(Token = "0x400135F")]
	[SerializeReference]
	public DynamicEntity_Character Target;

	[FieldOffset(Offset = "0x70")]
	[Token(Token = "0x4001360")]
	public CourseLiteDefinition Course;

	/// <summary>
	/// Fills the passed element in place, and the graph is given for resolving references.
	/// </summary>
	[Token(Token = "0x6000F9F")]
	[Address(RVA = "0xCFAD70", Offset = "0xCF9770", VA = "0x180CFAD70", Slot = "30")]
	public override void CreateBlittable(ref EDBTaskIsStudentOnCourse element, GraphDefinition graph)
	{
	}

	[Address(RVA = "0xCFAEE0", Offset = "0xCF98E0", VA = "0x180CFAEE0", Slot = "5")]
	[Token(Token = "0x6000FA0")]
	public override List<StaticString> GetEvents()
	{
		return null;
	}

	[Address(RVA = "0xCFB0F0", Offset = "0xCF9AF0", VA = "0x180CFB0F0", Slot = "9")]
	[Token(Token = "0x6000FA1")]
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
