// Stand-in for Unity's UnityEngine (no Unity here): orthographic Camera, Physics.Raycast, Collider, BoxCollider.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Orthographic only. Screen (sx, sy) maps to world
	//   x = cam.x + (sx - W/2) / (H/2) * orthographicSize,  y = cam.y + (sy - H/2) / (H/2) * orthographicSize,
	//   z = cam.z + screen.z;  WorldToScreenPoint is the exact inverse.
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.ActiveObjects())
				{
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled)
						return c;
				}
				return null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 cam = transform.position;
			float half = Screen.height / 2f;
			return new Vector3(
				cam.x + (p.x - Screen.width / 2f) / half * orthographicSize,
				cam.y + (p.y - half) / half * orthographicSize,
				cam.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 cam = transform.position;
			float half = Screen.height / 2f;
			return new Vector3(
				(w.x - cam.x) / orthographicSize * half + Screen.width / 2f,
				(w.y - cam.y) / orthographicSize * half + half,
				w.z - cam.z);
		}

		// From the point on the near plane straight along +z.
		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), new Vector3(0, 0, 1));
		}
	}

	public static class Physics
	{
		// Against the enabled BoxColliders of active objects: a hit when the ray's (x, y) lies inside the box's
		// x/y extent; the box whose front face has the smallest z comes first. Boxes behind the origin count too.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			bool found = false;
			float bestZ = float.MaxValue;
			foreach (GameObject g in Engine.ActiveObjects())
				foreach (Component c in g.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled)
						continue;
					Bounds b = box.bounds;
					Vector3 min = b.min;
					Vector3 max = b.max;
					if (ray.origin.x < min.x || ray.origin.x > max.x || ray.origin.y < min.y || ray.origin.y > max.y)
						continue;
					if (min.z < bestZ)
					{
						bestZ = min.z;
						found = true;
						hit.collider = box;
						hit.distance = Math.Max(0, min.z - ray.origin.z);
					}
				}
			return found;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public virtual Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		// Centred at position + center (scaled), sized by size times the scale down the parents.
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 sz = Vector3.Scale(size, s);
				sz = new Vector3(Math.Abs(sz.x), Math.Abs(sz.y), Math.Abs(sz.z));
				return new Bounds(transform.position + Vector3.Scale(center, s), sz);
			}
		}
	}
}
