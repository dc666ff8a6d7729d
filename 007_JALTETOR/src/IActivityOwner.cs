/*
 * Contract for anything that owns activities. Each owner exposes an integer ID, a name, an ECS
 * Entity, its ActivityContainer, a world position, its GameObject, its floor area and a tag
 * interaction table, all through getters only. Implementers must also supply DisplayDebugLink.
 * FetchInstancesOfActivity has a default body that adds nothing, so an owner that runs activities
 * must implement it itself. A default interface member can only be called through an
 * IActivityOwner reference, not through the implementing class type.
 */
using Unity;
using UnityEngine;
using Unity.Entities;
using BELLENO;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20006FD")]
public interface IActivityOwner
{
	// Properties
	[Il2CppDummyDll.TokenAttribute(Token = "0x1700033F")]
	int ID
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017ED")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000340")]
	string Name
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017EE")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000341")]
	global::Unity.Entities.Entity Entity
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017EF")]
		get;
	}

	/// <summary>
	/// The container of the owner's activities; FetchInstancesOfActivity is the way to get running
	/// instances of a given activity from the owner.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x17000342")]
	global::JALTETOR.ActivityContainer Activities
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017F0")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000343")]
	global::UnityEngine.Vector3 Position
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017F1")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000344")]
	global::UnityEngine.GameObject GameObject
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017F2")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000345")]
	global::JALTETOR.FloorAreaInstance FloorArea
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017F3")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x17000346")]
	global::JALTETOR.TagInteractionTable InteractionTable
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x60017F4")]
		get;
	}

	/// <summary>
	/// Draws a link to the owner in a debug window.
	/// </summary>
	void DisplayDebugLink(global::BELLENO.Core.Utils.DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "");

	/// <summary>
	/// Adds to the list the owner's running instances of the activity; an owner that runs none adds nothing.
	/// </summary>
	void FetchInstancesOfActivity(global::JALTETOR.ActivityDefinition activity, global::System.Collections.Generic.List<global::JALTETOR.ActivityInstance> results)
	{
	}

}
