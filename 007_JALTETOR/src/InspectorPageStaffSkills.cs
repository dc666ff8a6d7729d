/*
 * A staff skills inspector page that overrides only InspectorPage's Open hook.
 */
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;

namespace JALTETOR;

public class InspectorPageStaffSkills : InspectorPage
{
	public override void Open(ManagedEntity managedEntity)
	{
	}
}
