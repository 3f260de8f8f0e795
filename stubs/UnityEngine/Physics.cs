// Stand-in for the Unity engine's 2D physics (not the engine): colliders are boxes, and a ray cast
// finds the collider whose box holds the point.
using System.Linq;

namespace UnityEngine {
	public class Collider2D : Behaviour {
		// The box in world units: the collider's own size, or its sprite's, times the scale.
		internal virtual Vector2 LocalSize {
			get {
				SpriteRenderer sr = GetComponent<SpriteRenderer>();
				if (sr == null || sr.sprite == null) return Vector2.zero;
				return sr.drawMode == SpriteDrawMode.Simple ? sr.sprite.size : sr.size;
			}
		}

		internal bool Holds(Vector2 point) {
			Vector3 scale = transform.lossyScale, centre = transform.position;
			Vector2 size = LocalSize;
			return Mathf.Abs(point.x - centre.x) <= Mathf.Abs(size.x * scale.x) * 0.5f
				&& Mathf.Abs(point.y - centre.y) <= Mathf.Abs(size.y * scale.y) * 0.5f;
		}
	}

	public class PolygonCollider2D : Collider2D {
		public bool autoTiling;
	}

	public class BoxCollider2D : Collider2D {
		public bool autoTiling;
		public Vector2 size = new Vector2(1f, 1f);

		// Takes its size from the sprite it is added beside, as Unity does.
		internal override void OnAdded() {
			SpriteRenderer sr = GetComponent<SpriteRenderer>();
			if (sr != null && sr.sprite != null) size = sr.sprite.size;
		}

		internal override Vector2 LocalSize { get { return size; } }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics2D {
		/// <summary>
		/// The enabled collider of an active object on a masked layer whose box holds the origin;
		/// where several do, the nearest centre wins.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) {
			Collider2D hit = Object.FindObjectsOfType<Collider2D>()
				.Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Holds(origin))
				.OrderBy(c => ((Vector2)c.transform.position - origin).magnitude)
				.FirstOrDefault();
			return new RaycastHit2D { collider = hit };
		}
	}
}
