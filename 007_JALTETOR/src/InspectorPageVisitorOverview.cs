/*
 * Builds a visitor overview page with a pixel camera element followed by a character widget
 * initialised with the entity cast to a visitor.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	public class InspectorPageVisitorOverview : InspectorPage
	{
		public override void Open(ManagedEntity managedEntity)
		{
			base.Open(managedEntity);
			base.AddElement<RenderPipeline_PixelCamera>();
			base.AddElement<WidgetCharacter>().Initialise(managedEntity as VisitorInstance);
		}
	}
}
