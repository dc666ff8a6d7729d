/*
 * Serializable struct whose one field, an SNodeSearch, describes the recipients that animation
 * events are forwarded to.
 */
using System;
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Grid;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
[Il2CppDummyDll.TokenAttribute(Token = "0x2000252")]
public struct ForwardAnimEvents
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4000921")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public global::BELLENO.Core.GOOSE.SNodeSearch Recipients;
}
