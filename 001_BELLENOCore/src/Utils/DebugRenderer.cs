/*
 * Holds the debug shapes queued by DebugDrawUtils in five static lists shared by every caller.
 * Each add first prunes expired entries from the one list it is joining, so a list that gets no
 * further adds keeps its stale entries. Expiry uses unscaled time, so pausing or changing the time
 * scale neither stretches nor shortens a duration.
 */
namespace BELLENO.Core.Utils
{
	using System.Collections.Generic;

	using UnityEngine;

	/// <summary>
	/// Collects queued debug shapes into separate lists for depth-tested and non-depth-tested lines
	/// and triangles, plus text. Each entry records the time it was queued, and is dropped once its
	/// duration has passed when the next entry joins its list.
	/// </summary>
	public static class DebugRenderer
	{
		/// <summary>
		/// Text has no depth-tested variant; only lines and triangles are split in two.
		/// </summary>
		static List<TextData> _textData  = new List<TextData>();
		static List<LineData> _linesZOn  = new List<LineData>();
		static List<LineData> _linesZOff = new List<LineData>();
		static List<TriData>  _trisZOn   = new List<TriData>();
		static List<TriData>  _trisZOff  = new List<TriData>();

        public static void LogMessage(string message) => Debug.Log(message);

        public static void AddText( string text, Vector3 positon, Color color, float duration = 0.0f )
        {
            // Pruning before adding stops the list from growing with old entries, at the cost of a
            // full scan on each add.
            _textData.RemoveAll(data => data.Expired);
            _textData.Add(new TextData(text, positon, color, duration));
        }

        public static void AddTriangle( Vector3 p0, Vector3 p1, Vector3 p2, Color color, float duration = 0.0f, bool depthTest = false )
        {
            // depthTest picks the list, and an entry stays in the list it was added to until it is
            // pruned.
            if ( depthTest )
            {
                _trisZOn.RemoveAll(data => data.Expired);
                _trisZOn.Add(new TriData(p0, p1, p2, color, duration));
            }
            else
            {
                _trisZOff.RemoveAll(data => data.Expired);
                _trisZOff.Add(new TriData(p0, p1, p2, color, duration));
            }
        }

        public static void AddLine( Vector3 start, Vector3 end, Color color, float duration = 0.0f, bool depthTest = false )
        {
            if ( depthTest )
            {
                _linesZOn.RemoveAll(data => data.Expired);
                _linesZOn.Add(new LineData(start, end, color, duration));
            }
            else
            {
                _linesZOff.RemoveAll(data => data.Expired);
                _linesZOff.Add(new LineData(start, end, color, duration));
            }
        }

        struct TextData
        {
            Vector3 _position;
            Color   _color;

            float _startTime;
            float _duration;

            /// <summary>
            /// The test is strictly greater, so a zero-duration entry lives through the rest of the
            /// frame it was queued in, because unscaledTime stays the same within a frame. It is
            /// dropped by the first add to its list in a later frame. Example: an entry queued at
            /// 10.0 with duration 5 expires once unscaledTime passes 15.0.
            /// </summary>
            public bool Expired => Time.unscaledTime > _startTime + _duration;

            GUIContent _content;

            public TextData(string text, Vector3 position, Color color, float duration)
            {
                _color = color;
                _position = position;
                // The start time is stamped here, so the duration counts from when the entry was
                // queued.
                _startTime = Time.unscaledTime;
                _duration = duration;

                // The text is wrapped in a GUIContent once, when the entry is queued.
                _content = new GUIContent(text);
            }
        }

        struct LineData
        {
            Vector3 _start;
            Vector3 _end;
            Color   _color;

            float _startTime;
            float _duration;

            public bool Expired => Time.unscaledTime > _startTime + _duration;

            public LineData(Vector3 start, Vector3 end, Color color, float duration)
            {
                _color = color;
                _start = start;
                _end = end;
                _startTime = Time.unscaledTime;
                _duration = duration;
            }
        }

        struct TriData
        {
            Vector3 _p0;
            Vector3 _p1;
            Vector3 _p2;
            Color _color;

            float _startTime;
            float _duration;

            public bool Expired => Time.unscaledTime > _startTime + _duration;

            public TriData(Vector3 p0, Vector3 p1, Vector3 p2, Color color, float duration)
            {
                _color = color;
                _p0 = p0;
                _p1 = p1;
                _p2 = p2;
                _startTime = Time.unscaledTime;
                _duration = duration;
            }
        }
    }
}
