/*
 * Serialised asset that holds the names of visualisation shaders as plain strings rather than as
 * shader references.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20017A4")]
public class GlobalVisualisationConfig : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4005F17")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public string[] VisualisationShaderNames;
}
