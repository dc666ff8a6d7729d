/*
 * A staff overview inspector page that overrides only InspectorPage's Open hook, which receives
 * the inspected ManagedEntity.
 */
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class InspectorPageStaffOverview : InspectorPage
{
	public override void Open(ManagedEntity managedEntity)
	{
	}
}
