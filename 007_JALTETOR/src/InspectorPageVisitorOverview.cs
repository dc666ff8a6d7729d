using BELLENO.Core;
using BELLENO.Core.Data;
using BELLENO.Core.Entities;
using BELLENO.Core.Style;

namespace JALTETOR
{
	public class InspectorPageVisitorOverview : InspectorPage
	{
		public override void Open(ManagedEntity managedEntity)
		{
			base.Open(managedEntity);
			base.AddElement<RenderPipeline_PixelCamera>();
			// If the entity is not a visitor, the cast passes null to the widget.
			base.AddElement<WidgetCharacter>().Initialise(managedEntity as VisitorInstance);
		}
	}
}
