// Stand-in for the Unity engine (UnityEngine): colliders, trigger events, rigid bodies and ray casts.
// Boxes are axis-aligned (rotation ignored); bodies move by their velocity with no gravity or contact solving.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponentInParentAny<Rigidbody>(); } }
		T GetComponentInParentAny<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return null;
		}
		internal virtual bool Ray(Ray ray, out float distance) { distance = 0; return false; }
		internal virtual Vector3 Closest(Vector3 p) { return transform.position; }
		internal virtual bool Overlaps(Collider other) { return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.TransformPoint(center);
			Vector3 h = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			min = c - h; max = c + h;
		}
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 min, max; Bounds(out min, out max);
			return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
		}
		internal override bool Overlaps(Collider other)
		{
			var b = other as BoxCollider;
			if (b == null) return other.Overlaps(this);
			Vector3 amin, amax, bmin, bmax; Bounds(out amin, out amax); b.Bounds(out bmin, out bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}
		internal override bool Ray(Ray ray, out float distance)
		{
			Vector3 min, max; Bounds(out min, out max);
			float tmin = 0, tmax = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return true;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		Vector3 C { get { return transform.TransformPoint(center); } }
		float R { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 d = p - C;
			return d.magnitude <= R ? p : C + d.normalized * R;
		}
		internal override bool Overlaps(Collider other)
		{
			Vector3 p = other.Closest(C);
			return (p - C).magnitude <= R;
		}
		internal override bool Ray(Ray ray, out float distance)
		{
			Vector3 oc = ray.origin - C;
			float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - R * R, disc = b * b - c;
			distance = 0;
			if (disc < 0) return false;
			float t = -b - (float)Math.Sqrt(disc);
			if (t < 0) t = -b + (float)Math.Sqrt(disc);
			if (t < 0) return false;
			distance = t;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;
		// A force for one physics step, on a body of mass 1.
		public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime; }
	}

	public static class Physics
	{
		static Dictionary<long, Collider[]> touching = new Dictionary<long, Collider[]>();
		internal static void Reset() { touching.Clear(); }

		static IEnumerable<Collider> Live()
		{
			return Engine.FindObjects(typeof(Collider)).Cast<Collider>().Where(c => c.enabled);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			bool any = false;
			foreach (Collider c in Live())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float d;
				if (c.Ray(ray, out d) && d <= best) { best = d; any = true; hitInfo = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) }; }
			}
			return any;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, -1); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.MaxValue, -1); }

		// One physics step: bodies move, then trigger pairs (one side a trigger, one side with a body)
		// get OnTriggerEnter / OnTriggerStay / OnTriggerExit on both sides.
		internal static void Simulate(float dt)
		{
			foreach (Rigidbody rb in Engine.FindObjects(typeof(Rigidbody)).Cast<Rigidbody>().ToArray())
				if (!rb.isKinematic && rb.velocity != Vector3.zero) rb.transform.position += rb.velocity * dt;

			Collider[] all = Live().ToArray();
			Rigidbody[] body = all.Select(c => c.attachedRigidbody).ToArray();
			var now = new Dictionary<long, Collider[]>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (!a.isTrigger && !b.isTrigger) continue;
					Rigidbody ra = body[i], rb = body[j];
					if ((ra == null && rb == null) || (ra != null && ra == rb)) continue;
					if (!a.Overlaps(b)) continue;
					long key = Math.Min(a.GetInstanceID(), b.GetInstanceID()) * 1000000000L + Math.Max(a.GetInstanceID(), b.GetInstanceID());
					now[key] = new[] { a, b };
				}
			var before = touching;
			touching = now;
			foreach (var kv in now) Notify(kv.Value, before.ContainsKey(kv.Key) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var kv in before)
				if (!now.ContainsKey(kv.Key) && kv.Value.All(c => c && c.enabled && c.gameObject.activeInHierarchy)) Notify(kv.Value, "OnTriggerExit");
		}
		static void Notify(Collider[] pair, string message)
		{
			for (int k = 0; k < 2; k++)
			{
				Collider self = pair[k], other = pair[1 - k];
				if (!self || !other) continue;
				Engine.Send(self.gameObject, message, other);
				Rigidbody body = self.attachedRigidbody;
				if (body != null && body.gameObject != self.gameObject) Engine.Send(body.gameObject, message, other);
			}
		}
	}
}
