/*
 * Subclass of InWorldMenuBase with a field for a selected managed entity; Setup takes an entity,
 * and GetMenuPosition returns the zero vector.
 */
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR
{
	public class InWorldMenuObject : InWorldMenuBase
	{
		private ManagedEntity _objectSelected;

		protected void Setup(ManagedEntity objectSelected)
		{
		}

		protected override Vector3 GetMenuPosition() => default;
	}
}
