/*
 * Picks a spawn position and yaw for an item inside a circle or a rectangle around a focus
 * transform. It then moves the point past an overlapping item if needed and checks it against the
 * map limits, spacing from other items and the ground. CalculatePoint draws three random numbers
 * for a base point, then tries up to MaxTries candidates set _radiusInner away from it. Each
 * candidate is grounded with GetMapHeight, tested for overlaps through FPhysics and returned
 * through Validation. One static item list is shared by every instance as the overlap buffer, and
 * editor gizmos draw the area and its angle limits.
 */
using System;
using System.Linq;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public partial class ItemSpawnAreaComponent : MonoBehaviour
{
	private enum EShape
	{
		Circle,
		Square
	}

	/// <summary>
	/// Square uses _width and _height; Circle uses _radius.
	/// </summary>
	[SerializeField]
	private EShape _shape;

	[SerializeField]
	[Min(0f)]
	private float _width = 2f;

	[SerializeField]
	[Min(0f)]
	private float _height = 2f;

	[SerializeField]
	[Min(0f)]
	private float _radius = 1f;

	/// <summary>
	/// Distance each candidate lies from the base point, and also the reach within which a blocking
	/// item causes a push.
	/// </summary>
	[SerializeField]
	[Min(0f)]
	private float _radiusInner;

	/// <summary>
	/// _minAngle and _maxAngle are truncated to int and bound the random yaw. Random.Next excludes
	/// the upper bound, so the defaults 0 and 360 give 0 to 359.
	/// </summary>
	[SerializeField]
	private float _minAngle;

	[SerializeField]
	private float _maxAngle = 360f;

	/// <summary>
	/// A value of zero or below skips CheckMinDistances in Validation.
	/// </summary>
	public float MinDistance = 0.5f;

	/// <summary>
	/// With 0, CalculatePoint sets the base position and returns false straight away.
	/// </summary>
	public int MaxTries = 10;

	[SerializeField]
	private Transform _focus;

	private static BELLENOList<GameItemInstance> _itemCache = new BELLENOList<GameItemInstance>();

	private bool IsCircle => _shape == EShape.Circle;

	/// <summary>
	/// For Square this is width times height, with negatives clamped to 0; for Circle it is πr², so
	/// radius 1 gives about 3.14.
	/// </summary>
	private float Area
	{
		get
		{
			if (!IsCircle)
			{
				return Mathf.Max(_width, 0f) * Mathf.Max(_height, 0f);
			}
			return (float)System.Math.PI * _radius * _radius;
		}
	}

	/// <summary>
	/// Returns true with a grounded position and a yaw once a candidate passes Validation. It
	/// returns false after MaxTries failed candidates or when a push overlap query throws. With
	/// worldSpace false, the base point is relative to the focus rather than in world space.
	/// </summary>
	public bool CalculatePoint(bool worldSpace, System.Random rand, GameItemInstance item, out Vector3 position, out float rotation)
	{
		float seed = (float)rand.NextDouble();
		float seed2 = (float)rand.NextDouble();
		float seed3 = (float)rand.NextDouble();
		Vector3 offset = Vector3.zero;
		Vector3 offset2 = Vector3.zero;
		Transform transform = ((_focus != null) ? _focus : base.transform);
		if (IsCircle)
		{
			float circleAngle = seed * 2f * (float)System.Math.PI;
			// The square root spreads points evenly over the disc's area; seed2 of 0.25 lands at
			// half the radius.
			float circleDistance = Mathf.Sqrt(seed2) * _radius;
			offset = transform.right * (Mathf.Cos(circleAngle) * circleDistance);
			offset2 = transform.forward * (Mathf.Sin(circleAngle) * circleDistance);
		}
		else
		{
			// x runs from -_width to _width along world right, with seed3 choosing the side and
			// seed the fraction, and z runs from 0 to _height along the focus's forward. For
			// example, seed 0.5, seed3 0.7, seed2 1, width 2 and height 2 give (1,0,0) plus
			// forward*2.
			offset = Vector3.Lerp(Vector3.zero, (seed3 > 0.5f) ? Vector3.right : (-Vector3.right), seed) * _width + Vector3.Lerp(Vector3.zero, transform.forward, seed2) * _height;
		}
		position = (worldSpace ? transform.position : Vector3.zero) + offset + offset2;
		rotation = 0f;
		System.Random random = rand;
		for (int i = 0; i < MaxTries; i++)
		{
			// The candidate direction comes from UnityEngine.Random, while the yaw offset uses
			// rand.
			Vector3 direction = UnityEngine.Random.insideUnitCircle.normalized;
			Vector3 candidate = position + new Vector3(direction.x * _radiusInner, 0f, direction.y * _radiusInner);
			// Heading of the direction in degrees: direction (0,1) gives Atan2(-1,0) = -90, and
			// adding 180 gives 90.
			float angle = Mathf.Atan2(0f - direction.y, 0f - direction.x) * Mathf.Rad2Deg + 180f;
			// The random offset plus the heading, wrapped into [0,360): a heading of 90 and a draw
			// of 300 give 30. A _minAngle above _maxAngle makes Next throw.
			rotation = Mathf.Repeat(random.Next((int)_minAngle, (int)_maxAngle) + (int)angle, 360f);
			// A candidate with no map height below it is skipped.
			if (!candidate.GetMapHeight(out var height, new MapHeightOptions
			{
				BreakOnLower = false,
				BreakOnHigher = false
			}))
			{
				continue;
			}
			int step = 0;
			Bounds bounds = item.Bounds.Combined;
			while (true)
			{
				bounds.center = candidate + new Vector3(0f, height, 0f);
				GameItemInstance blocker = null;
				// Gathers nearby items into the shared cache; the first one whose bounds intersect
				// becomes the blocker.
				FPhysics.OverlapAABB(BoundsUtils.PhysicsOverlapRadiusCenter(bounds), bounds, ref _itemCache);
				foreach (GameItemInstance other in _itemCache)
				{
					if (bounds.Intersects(other.Bounds.Combined))
					{
						blocker = other;
						break;
					}
				}
				if (blocker != null)
				{
					Vector3 away = blocker.GameObjectTransform.position - position;
					// Only a blocker within _radiusInner of the base point causes a push. A
					// blocker farther away is ignored, and the candidate goes straight to
					// Validation.
					if (away.magnitude <= _radiusInner)
					{
						step++;
						float pushAngle = Mathf.Atan2(0f - away.z, 0f - away.x) * Mathf.Rad2Deg + 180f;
						rotation = Mathf.Repeat(random.Next((int)_minAngle, (int)_maxAngle) + (int)pushAngle, 360f);
						Bounds pushedBounds = item.Bounds.Combined;
						// Each pass places the item one more unit beyond the blocker along the
						// direction from the base point: step 1, then 2, and so on.
						pushedBounds.center = blocker.GameObjectTransform.position + away.normalized * step;
						try
						{
							// If anything outside the room-ignore layers overlaps the pushed spot,
							// the loop runs again with a larger step.
							if (FPhysics.OverlapCount(BoundsUtils.PhysicsOverlapRadiusCenter(pushedBounds), pushedBounds, ~Constants.LayerRoomIgnores) > 0)
							{
								continue;
							}
							bounds.center = pushedBounds.center;
						}
						catch (Exception exception)
						{
							// Logs the bounds and ends the whole search with false.
							UnityEngine.Debug.LogError("Bounds" + pushedBounds.center.ToString() + " extents" + pushedBounds.extents.ToString() + "\n" + exception);
							return false;
						}
						int heightIndex = 0;
						// Tries the heights in ItemSpawnSystem.MapHeight in order while the
						// blocker's PlaceableTileTypes contain them. The first height with no
						// overlap at the candidate is returned through Validation.
						while (heightIndex < ItemSpawnSystem.MapHeight.Length && blocker.PlaceableTileTypes.Has(ItemSpawnSystem.MapHeight[heightIndex]))
						{
							bounds.center = candidate + new Vector3(0f, ItemSpawnSystem.MapHeight[heightIndex], 0f);
							if (FPhysics.OverlapCount(BoundsUtils.PhysicsOverlapRadiusCenter(bounds), bounds, ~Constants.LayerRoomIgnores) == 0)
							{
								height = bounds.center.y;
								position = candidate + new Vector3(0f, height, 0f);
								return Validation(position, bounds);
							}
							heightIndex++;
						}
						// No free height beside this blocker: the next candidate is tried.
						break;
					}
				}
				// A failed Validation here ends the search instead of moving on to the next
				// candidate.
				position = candidate + new Vector3(0f, height, 0f);
				return Validation(position, bounds);
			}
		}
		return false;
		bool Validation(Vector3 point, Bounds itemBounds)
		{
			// Rejects points beyond 120 on x or 61 on z in either direction, then points too close
			// to other items when MinDistance is positive.
			if (!(point.x > 120f) && !(point.z > 61f) && !(point.x < -120f) && !(point.z < -61f) && (!(MinDistance > 0f) || CheckMinDistances(point)))
			{
				// Every corner from Corners must hit something outside the room-ignore layers with
				// a ray cast straight down from 1 unit above it.
				return point.Corners(itemBounds).All(delegate(Vector3 corner)
				{
					Vector3 origin = corner;
					origin.y += 1f;
					Ray ray = new Ray(origin, Vector3.down);
					return FPhysics.Raycast(ray, float.MaxValue, ~Constants.LayerRoomIgnores);
				});
			}
			return false;
		}
	}

	/// <summary>
	/// Uses the component's own transform even when _focus is set, and draws nothing when that
	/// transform has no map height.
	/// </summary>
	private void DrawGizmo(bool selected)
	{
		if (!this.GetMapHeight(out var height, new MapHeightOptions
		{
			BreakOnLower = false,
			BreakOnHigher = false
		}))
		{
			return;
		}
		// Because seed is 0, the square box sits _width along world -x with no forward offset; the
		// circle box sits _radius along the transform's right.
		float seed = 0f;
		Vector3 offset = Vector3.zero;
		if (IsCircle)
		{
			offset = base.transform.right * _radius;
		}
		else
		{
			offset = ((Mathf.Abs(seed) > 0.5f) ? Vector3.right : (-Vector3.right)) * _width + Vector3.Lerp(Vector3.zero, base.transform.forward, seed) * _height;
		}
		Vector3 position = base.transform.position + offset + new Vector3(0f, height, 0f);
		Color color = (selected ? new Color(0f, 0.9f, 0.1f, 0.15f) : Color.white);
		Gizmos.color = new Color(0f, 0.9f, 0.1f, 0.05f);
		if (IsCircle)
		{
			Gizmos.DrawCube(position, new Vector3(_radius * 2f, 1f, _radius * 2f));
		}
		else
		{
			Gizmos.DrawCube(position, new Vector3(_width * 2f, 1f, _height * 2f));
		}
		// Dividing by 0.5 doubles the alpha: 0.15 becomes 0.3 when the object is selected.
		color.a /= 0.5f;
		Gizmos.color = color;
		Gizmos.DrawCube(base.transform.position, new Vector3(0.2f, 0.2f, 0.2f));
		if (IsCircle)
		{
			Gizmos.DrawWireSphere(base.transform.position, _radiusInner);
		}
		// Angle limits are turned into world XZ directions with cos on x and sin on z, so 90
		// degrees points along world z.
		float seed2 = _minAngle * ((float)System.Math.PI / 180f);
		Vector3 direction = new Vector3(Mathf.Cos(seed2), 0f, Mathf.Sin(seed2));
		float seed3 = _maxAngle * ((float)System.Math.PI / 180f);
		Vector3 direction2 = new Vector3(Mathf.Cos(seed3), 0f, Mathf.Sin(seed3));
		if (IsCircle)
		{
			Gizmos.DrawLine(base.transform.position + direction * _radiusInner, base.transform.position + direction * _radius);
			Gizmos.DrawLine(base.transform.position + direction2 * _radiusInner, base.transform.position + direction2 * _radius);
		}
		else
		{
			Gizmos.DrawLine(base.transform.position + direction * 0.5f, position);
			Gizmos.DrawLine(base.transform.position + direction2 * 0.5f, position);
		}
	}

	private void OnDrawGizmos()
	{
		DrawGizmo(false);
	}

	/// <summary>
	/// Unity calls this as well as OnDrawGizmos for a selected object, so the selected colours draw
	/// over the plain ones.
	/// </summary>
	private void OnDrawGizmosSelected()
	{
		DrawGizmo(true);
	}
}
