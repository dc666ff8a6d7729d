/*
 * Holds graph-editor display settings as public fields on a ScriptableObjectWithID asset: zoom
 * values, grids, margins, GUI styles, colours, borders and node element settings. It has no
 * methods, so any code holding the asset reads and writes these values directly.
 */
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Serialisation;

namespace BELLENO.Core.GOOSE
{
    public class GraphEditorConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Nothing here checks these four zoom values, so ZoomDefault is not kept between ZoomMin
        /// and ZoomMax.
        /// </summary>
        public float ZoomMultiplier;
        public float ZoomDefault;
        public float ZoomMin;
        public float ZoomMax;
        public List<Grid> Grids;
        public float Margin;
        public GUIStyle TitleStyle;
        public GUIStyle TitlePausedStyle;
        public Vector2 TitleSize;
        public Vector2 HelpSize;
        public Rect DebugRect;
        public GUIStyle DebugStyle;

        public Color ActiveNodeColor;
        public Vector2 TempCanvasTangent;
        public Vector2 DefaultDummyNodeSize;
        public float DummyNodeOffset;
        public Color TransitionColor;
        public Color HiddenTransitionColor;
        public Color LastTransitionColor;
        public GUIStyle NextStateStyle;
        public Vector2 NextStateRectSize;
        public Color NodeColor;
        /// <summary>
        /// Normal, selected and highlighted nodes each take their own BorderSettings value.
        /// </summary>
        public BorderSettings NodeBorder;
        public BorderSettings NodeSelectedBorder;
        public BorderSettings NodeHighlightedBorder;
        public float NodeSpacing;
        public NodeElementSettings NodeTitle;
        public GUIStyle NodeTitleStyle;
        public NodeElementSettings NodeDesc;
        public GUIStyle NodeDescStyle;
        public NodeElementSettings NodeBody;
        public GUIStyle PortInStyle;
        public GUIStyle PortOutStyle;
        public NodeElementSettings NodeTasks;
        public GUIStyle NodeTaskStyle;
    }
}
