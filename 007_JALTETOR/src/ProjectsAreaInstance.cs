using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// The floor area of a projects area: its plots are the grid regions it covers.
    /// </summary>
    public class ProjectsAreaInstance : FloorAreaInstance
    {
        private static readonly List<ProjectsAreaInstance> _instances = new List<ProjectsAreaInstance>();

        public GridBounds[] Plots { get; set; } = new GridBounds[0];

        public bool IsInEditMode { get; private set; }

        public ProjectsAreaInstance(EManagedEntityContext context = EManagedEntityContext.Level, int? savedID = default)
            : base(context, savedID)
        {
            _instances.Add(this);
        }

        public void SetForEditMode(bool bEditModeOn)
        {
            IsInEditMode = bEditModeOn;
        }

        /// <summary>
        /// True when one plot of a projects area holds the whole of the bounds; that area is handed out.
        /// </summary>
        public static bool ContainsBoundsPlot(GridBounds bounds, out ProjectsAreaInstance projectsAreaInstance)
        {
            foreach (ProjectsAreaInstance instance in _instances)
            {
                foreach (GridBounds plot in instance.Plots)
                {
                    if (plot.IsInBounds(bounds.Min) && plot.IsInBounds(bounds.Max))
                    {
                        projectsAreaInstance = instance;
                        return true;
                    }
                }
            }

            projectsAreaInstance = null;
            return false;
        }

        public override void Destroy()
        {
            _instances.Remove(this);
            base.Destroy();
        }
    }
}
