/*
 * Fades a mesh toward a target alpha based on where the camera stands relative to one main
 * cylinder and optional extra cylinders in the XZ plane. Visibility callbacks raise and lower a
 * per-instance counter and put the instance in a shared static list. The static Update walks that
 * list with one camera, computes each member's target alpha and eases the current alpha toward it.
 * It then pushes the alpha to an IFadeNearVisual on the same object or to the child renderers'
 * property blocks. Members leave the list when hidden or once fully opaque, and return on the next
 * visibility report.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Modding;
using BELLENO.Core.Rendering;
using UnityEngine;

namespace BELLENO.Core
{
	public class FadeNearMeshComponent : MonoBehaviour
	{
		/// <summary>
		/// Looks up the fade visual on the same GameObject once; when there is none, UpdateInner
		/// writes _Color through property blocks on the children instead.
		/// </summary>
		private void Awake()
		{
			this._fadeNear = base.GetComponent<IFadeNearVisual>();
			this._colorPropID = Shader.PropertyToID("_Color");
		}

		private void Start()
		{
			// Seeds the squared bounding radius from the serialized cylinders; UpdateInner
			// rebuilds it with its own formula each time the component becomes active.
			this.CacheBoundingSphere();
		}

		/// <summary>
		/// Each report is counted, so several renderers sharing this component keep it alive until
		/// all of them have reported invisible; the Contains check keeps one list entry per
		/// component.
		/// </summary>
		public void MeshIsVisible()
		{
			this._isVisibleCounter++;
			if (!FadeNearMeshComponent._activeComponents.Contains(this))
			{
				FadeNearMeshComponent._activeComponents.Add(this);
			}
		}

		public void MeshIsInvisible()
		{
			// Floors the count at zero, so an unmatched invisible report cannot make it negative.
			if (this._isVisibleCounter > 0)
			{
				this._isVisibleCounter--;
			}
		}

		private void AddGameObject(GameObject go)
		{
			// Appends only a non-null object that is not already in the array, and leaves a null
			// array as it is; each append copies the array into one a slot longer.
			bool shouldAdd = go != null && this._children != null && !Array.Exists<GameObject>(this._children, (GameObject child) => child == go);
			if (shouldAdd)
			{
				Array.Resize<GameObject>(ref this._children, this._children.Length + 1);
				this._children[this._children.Length - 1] = go;
			}
		}

		private void OnDestroy()
		{
			// Keeps the shared static list from holding an entry for a destroyed component.
			if (FadeNearMeshComponent._activeComponents.Contains(this))
			{
				FadeNearMeshComponent._activeComponents.Remove(this);
			}
		}

		/// <summary>
		/// Being static, one call processes every registered component against a single camera;
		/// when no usable camera exists it returns early and no alpha changes on that call.
		/// </summary>
		public static void Update()
		{
			SimpleProfiler.Begin("FadeNearMeshComponent.Update");
			// Camera.current is only set while a camera is rendering, so at other times the first
			// enabled and active camera in the scene is used instead.
			Camera active = Camera.current;
			if (active == null)
			{
				active = FadeNearMeshComponent.FindFirstActiveAndEnabledCamera();
			}
			if (active == null)
			{
				SimpleProfiler.End();
				return;
			}
			bool allowFadeNear = active == null || active.cameraType != CameraType.SceneView;
			// Scene view cameras and a camera named RoadRenderCamera force every target alpha to
			// 1.
			bool fadeOutForCamera = (active != null && active.name == "RoadRenderCamera") || !allowFadeNear;
			Vector2 camPos = new Vector2(active.transform.position.x, active.transform.position.z);
			// Scaled camera height fed to the vertical test: a camera at y = 10 gives 21.
			float camHeight = active.transform.position.y * 2.1f;
			FadeNearMeshComponent.s_CamPosLastFrame = camPos;
			float deltaTime = Time.deltaTime;
			// Walks backwards so that RemoveAt(i) cannot shift a member that has not been visited
			// yet into the current index.
			for (int i = FadeNearMeshComponent._activeComponents.Count - 1; i >= 0; i--)
			{
				FadeNearMeshComponent mf = FadeNearMeshComponent._activeComponents[i];
				if (!mf.UpdateInner(fadeOutForCamera, camPos, camHeight, deltaTime))
				{
					FadeNearMeshComponent._activeComponents.RemoveAt(i);
				}
			}
			SimpleProfiler.End();
		}

		private static Camera FindFirstActiveAndEnabledCamera()
		{
			// The camera array is refilled whenever it holds no usable camera, so cameras made
			// later are found here.
			if (FadeNearMeshComponent._allCamerasCache == null || !Array.Exists<Camera>(FadeNearMeshComponent._allCamerasCache, (Camera c) => c != null && c.enabled && c.gameObject.activeInHierarchy))
			{
				FadeNearMeshComponent._allCamerasCache = UnityEngine.Object.FindObjectsOfType<Camera>();
			}
			Camera result;
			// Returns the first usable camera in the cached array's order, or null when no camera
			// is both enabled and active in the hierarchy.
			for (int i = 0; i < FadeNearMeshComponent._allCamerasCache.Length; i++)
			{
				Camera cam = FadeNearMeshComponent._allCamerasCache[i];
				bool isUsable = cam != null && cam.enabled && cam.gameObject.activeInHierarchy;
				if (isUsable)
				{
					result = cam;
					return result;
				}
			}
			result = null;
			return result;
		}

		/// <summary>
		/// Returns whether the component stays in the active list: false when no renderer reports
		/// it visible, or once the alpha has reached 1 with a non-negative fade rate.
		/// </summary>
		private bool UpdateInner(bool fadeOutForCamera, Vector2 camPos, float camHeight, float deltaTime)
		{
			bool result;
			if (this._isVisibleCounter == 0)
			{
				result = false;
			}
			else
			{
				// On each activation the squared bounding radius is rebuilt from the main radius
				// and each extra cylinder's diagonal; Height 3, Radius 4 and OffsetY 0 give an
				// extent of 5, so 25 replaces a main radius of 4 (16).
				if (!this._isActiveComponent)
				{
					this._isActiveComponent = true;
					this._boundingCircleRadiusSQ = this._radius * this._radius;
					for (int i = 0; i < this._extra.Length; i++)
					{
						FadeNearMeshComponent.Cylinder e = this._extra[i];
						float extent = Mathf.Sqrt(e.Height * e.Height + (e.Radius * e.Radius + e.OffsetY * e.OffsetY));
						float extentSQ = extent * extent;
						if (this._boundingCircleRadiusSQ < extentSQ)
						{
							this._boundingCircleRadiusSQ = extentSQ;
						}
					}
				}
				float alpha = this.CalculateAlpha(camPos, camHeight);
				bool canFade;
				// A missing application config counts as fading disabled, so the target alpha
				// becomes 1.
				if (SceneServices.ApplicationConfig != null)
				{
					canFade = SceneServices.ApplicationConfig.UseFadeNear;
				}
				else
				{
					canFade = false;
				}
				if (fadeOutForCamera || !canFade)
				{
					alpha = 1f;
				}
				// MoveTowards moves at most _fadeRate * deltaTime per call: with a rate of 2 and a
				// 0.1 s frame, 0.2 becomes 0.4 on the way to a target of 1. A rate of 0 leaves the
				// alpha unchanged.
				this._alpha = Mathf.MoveTowards(this._alpha, alpha, this._fadeRate * deltaTime);
				// Equals(null) catches a destroyed Unity component behind the interface reference,
				// which a plain != null check on the interface would not.
				bool hasFadeNearVisual = this._fadeNear != null && !this._fadeNear.Equals(null);
				// The alpha is pushed once for each non-null child, not once in total, even though
				// with a fade visual each push does the same thing.
				for (int j = 0; j < this._children.Length; j++)
				{
					GameObject go = this._children[j];
					if (go != null)
					{
						if (hasFadeNearVisual)
						{
							this._fadeNear.SetFadeNearAlpha(this._alpha);
						}
						else
						{
							// With no fade visual, this sets the _Color float on this child's
							// renderer only.
							Renderer r = go.GetComponent<Renderer>();
							if (r != null)
							{
								// Reading the existing block first keeps this renderer's other
								// overrides, and only the one property is replaced.
								MaterialPropertyBlock block = new MaterialPropertyBlock();
								r.GetPropertyBlock(block);
								block.SetFloat(this._colorPropID, this._alpha);
								r.SetPropertyBlock(block);
							}
						}
					}
				}
				// Only a fully opaque alpha deactivates the component; any lower value keeps it in
				// the list, so the fade goes on stepping on later calls.
				if (this._alpha >= 1f && this._fadeRate >= 0f)
				{
					this._isActiveComponent = false;
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// The first extra cylinder giving alpha above zero sets the result; otherwise the main
		/// cylinder decides.
		/// </summary>
		private float CalculateAlpha(Vector2 camPos, float camHeight)
		{
			float alpha = 0f;
			for (int i = 0; i < this._extra.Length; i++)
			{
				FadeNearMeshComponent.Cylinder c = this._extra[i];
				float extraAlpha = FadeNearMeshComponent.CalcAlphaFromDistance(camPos, camHeight, c.Position, c.Radius, c.Height, c.OffsetY);
				if (extraAlpha > 0f)
				{
					alpha = extraAlpha;
					break;
				}
			}
			// When every extra cylinder gives zero, or there are none, the main cylinder decides.
			if (alpha <= 0f)
			{
				alpha = FadeNearMeshComponent.CalcAlphaFromDistance(camPos, camHeight, this._position, this._radius, this._height, this._offsetY);
			}
			return alpha;
		}

		/// <summary>
		/// Multiplies a horizontal term by a vertical term, each clamped to 0..1. With both expand
		/// values at their initial zero and a radius of 10, a distance of 9.5 or less gives 1, 9.75
		/// gives 1 - 0.25 / 0.5 = 0.5, and 10 or more gives 0.
		/// </summary>
		private static float CalcAlphaFromDistance(Vector2 camPos, float camHeight, Vector2 cylinderPos, float cylinderRadius, float cylinderHeight, float cylinderOffsetY)
		{
			float result;
			// A cylinder whose radius is zero or negative gives 0.
			if (cylinderRadius > 0f)
			{
				float distance = (cylinderPos - camPos).magnitude;
				float numerator = distance - (cylinderRadius * 0.95f + FadeNearMeshComponent.ExpandRadius);
				float denominator = cylinderRadius - cylinderRadius * 0.95f + FadeNearMeshComponent.ExpandRadius;
				// The width is zero or negative only when ExpandRadius is at or below -0.05 times
				// the radius; a tiny positive value then keeps the division finite.
				if (denominator <= 0f)
				{
					denominator = 1E-05f;
				}
				float alphaDistance = Mathf.Clamp01(1f - numerator / denominator);
				// Vertical term: with camHeight 21, OffsetY 0 and Height 20, beforeY is 22 over
				// 17.75, which clamps to 1; camHeight 10.5 gives 11.5 / 17.75, about 0.65.
				float beforeY = Mathf.Abs(camHeight + 1f) - cylinderOffsetY * 0.5f + FadeNearMeshComponent.ExpandHeight;
				numerator = beforeY;
				denominator = cylinderHeight * 0.8875f + FadeNearMeshComponent.ExpandHeight;
				if (denominator <= 0f)
				{
					denominator = 1E-05f;
				}
				float alphaHeight = Mathf.Clamp01(numerator / denominator);
				result = Mathf.Clamp01(alphaDistance * alphaHeight);
			}
			else
			{
				result = 0f;
			}
			return result;
		}

		/// <summary>
		/// Takes the largest of the main radius and, for each extra cylinder, its radius, its
		/// height and sqrt(Radius² + OffsetY²); Radius 3, OffsetY 4 and Height 2 give 5, stored as
		/// 25.
		/// </summary>
		private void CacheBoundingSphere()
		{
			this._boundingCircleRadiusSQ = this._radius * this._radius;
			for (int i = 0; i < this._extra.Length; i++)
			{
				FadeNearMeshComponent.Cylinder e = this._extra[i];
				float offsetWC = Mathf.Sqrt(e.Radius * e.Radius + e.OffsetY * e.OffsetY);
				float largestDim = Mathf.Max(offsetWC, Mathf.Max(e.Radius, e.Height));
				float largestDimSQ = largestDim * largestDim;
				if (this._boundingCircleRadiusSQ < largestDimSQ)
				{
					this._boundingCircleRadiusSQ = largestDimSQ;
				}
			}
		}

		/// <summary>
		/// Draws the main cylinder in green and each extra one in green, or in red when its Height
		/// is negative. Each is offset from the transform by its Vector2, with x going to world x
		/// and y going to world z.
		/// </summary>
		private void DrawGizmo(bool selected)
		{
			bool renderGizmo = false;
			if (this._extra != null)
			{
				renderGizmo |= this._extra.Length != 0;
			}
			renderGizmo |= this._radius > 0f;
			if (renderGizmo)
			{
				Vector3 pos = base.transform.position;
				pos.x += this._position.x;
				pos.z += this._position.y;
				FadeNearMeshComponent.DrawCylinder(selected, pos, this._radius, this._height, this._offsetY, Color.green);
				for (int i = 0; i < this._extra.Length; i++)
				{
					FadeNearMeshComponent.Cylinder e = this._extra[i];
					Color c = e.Height < 0f ? Color.red : Color.green;
					Vector3 position = base.transform.position;
					position.x += e.Position.x;
					position.z += e.Position.y;
					FadeNearMeshComponent.DrawCylinder(selected, position, e.Radius, e.Height, e.OffsetY, c);
				}
			}
		}

		/// <summary>
		/// Draws three 16-segment rings at pos.y and at pos.y plus and minus height; only red or
		/// cyan adds the wedge and arc detail below.
		/// </summary>
		private static void DrawCylinder(bool selected, Vector3 pos, float radius, float height, float offsetY, Color color)
		{
			Gizmos.color = ((color == Color.red || color == Color.cyan) ? Constants.LERP_RED : Constants.LERP_GREEN);
			Vector3 height3;
			height3.x = 0f;
			height3.z = 0f;
			height3.y = height;
			Vector3 top;
			top.x = pos.x;
			top.z = pos.z;
			top.y = pos.y + height3.y;
			Vector3 bot = pos;
			bot.y = pos.y - height3.y;
			Vector3 botAverage = bot;
			// An offset strictly inside (-1, 1) and not 0 is kept; anything else becomes ±0.00001,
			// with 0 going negative. So 0.5 stays 0.5 and 2 becomes 0.00001.
			bool offsetInRange = (offsetY < 0f && offsetY > -1f) || (offsetY > 0f && offsetY < 1f);
			float fixedOffsetY;
			if (offsetInRange)
			{
				fixedOffsetY = offsetY;
			}
			else
			{
				fixedOffsetY = ((offsetY > 0f) ? 1E-05f : -1E-05f);
			}
			botAverage.y = pos.y - fixedOffsetY * 0.5f;
			for (int i = 1; i <= 16; i++)
			{
				// 6.2831855 is a full turn, so each step covers one sixteenth of the circle.
				float theta1 = (float)(i - 1) * 6.2831855f / 16f;
				float theta2 = (float)i * 6.2831855f / 16f;
				Vector3 a;
				a.x = pos.x + radius * Mathf.Cos(theta1);
				a.z = pos.z + radius * Mathf.Sin(theta1);
				a.y = pos.y;
				Vector3 b;
				b.x = pos.x + radius * Mathf.Cos(theta2);
				b.z = pos.z + radius * Mathf.Sin(theta2);
				b.y = pos.y;
				Gizmos.DrawLine(a, b);
				a.x = top.x + radius * Mathf.Cos(theta1);
				a.z = top.z + radius * Mathf.Sin(theta1);
				a.y = top.y;
				b.x = top.x + radius * Mathf.Cos(theta2);
				b.z = top.z + radius * Mathf.Sin(theta2);
				b.y = top.y;
				Gizmos.DrawLine(a, b);
				a.x = bot.x + radius * Mathf.Cos(theta1);
				a.z = bot.z + radius * Mathf.Sin(theta1);
				a.y = bot.y;
				b.x = bot.x + radius * Mathf.Cos(theta2);
				b.z = bot.z + radius * Mathf.Sin(theta2);
				b.y = bot.y;
				Gizmos.DrawLine(a, b);
			}
			if (color == Color.red || color == Color.cyan)
			{
				Gizmos.color = Constants.LERP_SKY;
				float theta3 = 1.5707964f;
				float theta = 0f;
				Vector3 a;
				a.x = pos.x + radius * Mathf.Cos(theta);
				a.z = pos.z + radius * Mathf.Sin(theta);
				a.y = bot.y;
				Vector3 b;
				b.x = pos.x + radius * Mathf.Cos(theta3);
				b.z = pos.z + radius * Mathf.Sin(theta3);
				b.y = bot.y;
				Gizmos.DrawLine(bot, a);
				Gizmos.DrawLine(bot, b);
				a.x = top.x + radius * Mathf.Cos(theta);
				a.z = top.z + radius * Mathf.Sin(theta);
				a.y = top.y;
				b.x = top.x + radius * Mathf.Cos(theta3);
				b.z = top.z + radius * Mathf.Sin(theta3);
				b.y = top.y;
				Gizmos.DrawLine(top, a);
				Gizmos.DrawLine(top, b);
				Gizmos.color = color;
				float theta1 = 0.17453277f;
				theta3 = 0.17453277f * 12f;
				Vector3 a2;
				a2.x = pos.x + radius * Mathf.Cos(theta1);
				a2.z = pos.z + radius * Mathf.Sin(theta1);
				a2.y = pos.y;
				Vector3 b2;
				b2.x = pos.x + radius * Mathf.Cos(theta3);
				b2.z = pos.z + radius * Mathf.Sin(theta3);
				b2.y = pos.y;
				Vector3 c = a2;
				Vector3 d = b2;
				Vector3 a3;
				a3.x = top.x + radius * Mathf.Cos(theta1);
				a3.z = top.z + radius * Mathf.Sin(theta1);
				a3.y = top.y;
				Vector3 b3;
				b3.x = top.x + radius * Mathf.Cos(theta3);
				b3.z = top.z + radius * Mathf.Sin(theta3);
				b3.y = top.y;
				Vector3 c2 = a3;
				Vector3 d2 = b3;
				Vector3 a4;
				a4.x = bot.x + radius * Mathf.Cos(theta1);
				a4.z = bot.z + radius * Mathf.Sin(theta1);
				a4.y = bot.y;
				Vector3 b4;
				b4.x = bot.x + radius * Mathf.Cos(theta3);
				b4.z = bot.z + radius * Mathf.Sin(theta3);
				b4.y = bot.y;
				Vector3 c3 = a4;
				Vector3 d3 = b4;
				Gizmos.color = color;
				Gizmos.DrawLine(a2, b2);
				Gizmos.DrawLine(a3, b3);
				Gizmos.DrawLine(a4, b4);
				// Moves the centre 0.25 along x, so the two axis lines to top and bot start from a
				// point next to the centre.
				pos.x += 0.25f;
				Gizmos.DrawLine(pos, top);
				Gizmos.DrawLine(pos, bot);
				Gizmos.DrawLine(c, a3);
				Gizmos.DrawLine(d, b3);
				Gizmos.DrawLine(c3, a2);
				Gizmos.DrawLine(d3, b2);
				Gizmos.DrawLine(c, c2);
				Gizmos.DrawLine(d, d2);
				Gizmos.color = Constants.LERP_SKY;
				Gizmos.DrawLine(c2, c);
				Gizmos.DrawLine(d2, d);
				Gizmos.DrawLine(a4, c3);
				Gizmos.DrawLine(b4, d3);
				Vector3 lastPos;
				lastPos.x = pos.x + radius * Mathf.Cos(theta);
				lastPos.z = pos.z + radius * Mathf.Sin(theta);
				lastPos.y = pos.y;
				// Steps from 0.35 radians up to theta3, which is 12 steps or about 2.09 radians.
				// For each point it draws lines from the mid-bottom height down to bot, and a line
				// from the previous point to top when height is positive, or to bot otherwise.
				for (float i = theta + 0.35f; i < theta3; i += 0.17453277f)
				{
					float x = pos.x + radius * Mathf.Cos(i);
					float z = pos.z + radius * Mathf.Sin(i);
					Vector3 botMid;
					botMid.x = x;
					botMid.z = z;
					botMid.y = botAverage.y;
					Gizmos.DrawLine(botMid, bot);
					Vector3 botNow;
					botNow.x = x;
					botNow.z = z;
					botNow.y = bot.y;
					Gizmos.DrawLine(botMid, botNow);
					if (height > 0f)
					{
						Gizmos.color = Constants.LERP_LIGHT_GREEN;
						Gizmos.DrawLine(lastPos, top);
					}
					else
					{
						Gizmos.color = Constants.LERP_LIGHT_RED;
						Gizmos.DrawLine(lastPos, bot);
					}
					lastPos.x = x;
					lastPos.z = z;
					lastPos.y = pos.y;
				}
				Gizmos.color = color;
				// Drops the shifted centre to world y 0 for the two final lines from the ends of
				// the arc.
				pos.y = 0f;
				Gizmos.DrawLine(c, pos);
				Gizmos.DrawLine(d, pos);
			}
		}

		/// <summary>
		/// Unity calls OnDrawGizmos in every gizmo pass and OnDrawGizmosSelected only while the
		/// object is selected.
		/// </summary>
		private void OnDrawGizmos()
		{
			this.DrawGizmo(false);
		}

		private void OnDrawGizmosSelected()
		{
			this.DrawGizmo(true);
		}

		public const float FADE_NEAR_THRESHOLD = 0.95f;

		/// <summary>
		/// Main cylinder radius; at zero or below, the main cylinder's alpha is 0, and with no
		/// extras the gizmo is skipped.
		/// </summary>
		[SerializeField]
		private float _radius = 0f;

		/// <summary>
		/// Main cylinder height, used as the vertical span of the alpha test and for the gizmo's
		/// ring offsets.
		/// </summary>
		[SerializeField]
		private float _height = 0f;

		[SerializeField]
		private float _offsetY = 0f;

		/// <summary>
		/// Main cylinder centre, with x mapped to world x and y mapped to world z in the gizmo.
		/// </summary>
		[SerializeField]
		private Vector2 _position;

		/// <summary>
		/// Largest alpha change per second.
		/// </summary>
		[SerializeField]
		private float _fadeRate = 0f;

		[SerializeField]
		private FadeNearMeshComponent.Cylinder[] _extra;

		/// <summary>
		/// Objects the alpha is pushed to; null entries are skipped.
		/// </summary>
		[SerializeField]
		private GameObject[] _children = null;

		/// <summary>
		/// Current eased alpha; it starts at 0 and moves toward the target in UpdateInner.
		/// </summary>
		private float _alpha = 0f;

		private int _colorPropID = 0;

		private Shader _bellenoLitShader;

		private IFadeNearVisual _fadeNear;

		private static List<FadeNearMeshComponent> _fadeNearMeshComponentsCache = null;

		/// <summary>
		/// Shared by every instance; entries are added on a visibility report and removed on
		/// destroy, when hidden, or once fully opaque.
		/// </summary>
		private static List<FadeNearMeshComponent> _activeComponents = new List<FadeNearMeshComponent>();

		private static Vector2 s_CamPosLastFrame;

		/// <summary>
		/// Widen the horizontal and vertical tests; both start at 0.
		/// </summary>
		private static float ExpandRadius = 0f;

		private static float ExpandHeight = 0f;

		private static Camera[] _allCamerasCache;

		private static Color ColorOff = new Color(1f, 1f, 1f, 1f);

		private static Color ColorOn = new Color(1f, 1f, 1f, 0.2f);

		/// <summary>
		/// Number of outstanding visibility reports; UpdateInner treats zero as hidden.
		/// </summary>
		private int _isVisibleCounter;

		/// <summary>
		/// Set when processing starts and cleared at full opacity, so the bounding radius is
		/// rebuilt once per activation.
		/// </summary>
		private bool _isActiveComponent;

		private float _boundingCircleRadiusSQ;

		/// <summary>
		/// Extra test volume; Position is an XZ offset, and a negative Height draws the gizmo in
		/// red.
		/// </summary>
		[Serializable]
		private class Cylinder
		{
			public float Radius = 0f;

			public float Height = 0f;

			public float OffsetY = 0f;

			public Vector2 Position;
		}
	}
}
