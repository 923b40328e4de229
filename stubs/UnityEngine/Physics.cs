// Stand-in for the Unity engine's physics and camera: a plain simulation of round pucks sliding on
// axis-aligned boxes (Rigidbody, colliders, contacts and their messages, Physics.Raycast and
// Camera.ScreenPointToRay), with only the members that the game's scripts and the host call.
// Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4 }

	/// <summary>While constrained the body keeps its height; once free, gravity acts where nothing holds it up.</summary>
	public class Rigidbody : Component
	{
		public float mass = 1;
		public float drag;
		public float maxAngularVelocity = 7;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		internal Vector3 force;

		/// <summary>A force: the velocity grows by force / mass x the step on the next step.</summary>
		public void AddForce(float x, float y, float z) { force = force + new Vector3(x, y, z); }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>Host: the surface's friction coefficient; a puck sliding on it slows by friction x g.</summary>
		public float friction;
	}

	/// <summary>An axis-aligned box centred on its object.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size;
		internal Vector3 Min { get { return transform.position - size * 0.5f; } }
		internal Vector3 Max { get { return transform.position + size * 0.5f; } }
	}

	/// <summary>An upright round body (a puck): radius across, height up.</summary>
	public class CapsuleCollider : Collider
	{
		public float radius;
		public float height;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		const float Gravity = 9.81f;
		const float SleepSpeed = 0.05f;
		const float Contact = 0.001f;
		static HashSet<(object, object)> contacts = new HashSet<(object, object)>(new PairComparer());

		sealed class PairComparer : IEqualityComparer<(object, object)>
		{
			public bool Equals((object, object) a, (object, object) b) { return ReferenceEquals(a.Item1, b.Item1) && ReferenceEquals(a.Item2, b.Item2); }
			public int GetHashCode((object, object) p) { return RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2); }
		}

		internal static void Reset() { contacts.Clear(); }

		static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

		/// <summary>The nearest solid box along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			float best = float.MaxValue;
			foreach (BoxCollider box in Colliders<BoxCollider>(false))
			{
				float near = 0, far = float.MaxValue;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = Axis(ray.origin, i), d = Axis(ray.direction, i), lo = Axis(box.Min, i), hi = Axis(box.Max, i);
					if (Math.Abs(d) < 1e-9f)
					{
						if (o < lo || o > hi)
							far = -1;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < best)
				{
					best = near;
					hit = new RaycastHit { point = ray.origin + ray.direction * near };
				}
			}
			return best < float.MaxValue;
		}

		static List<T> Colliders<T>(bool triggers) where T : Collider
		{
			return Engine.ActiveObjects().SelectMany(o => o.components.OfType<T>()).Where(c => c.isTrigger == triggers).ToList();
		}

		static bool Over(BoxCollider box, Vector3 p, float margin)
		{
			Vector3 min = box.Min, max = box.Max;
			return p.x > min.x - margin && p.x < max.x + margin && p.z > min.z - margin && p.z < max.z + margin;
		}

		// The highest box whose top the body's bottom rests on, with the body's centre over it.
		static BoxCollider Ground(List<BoxCollider> boxes, Vector3 p, float half)
		{
			return boxes.Where(b => Over(b, p, 0) && Math.Abs(p.y - half - b.Max.y) <= Contact)
				.OrderByDescending(b => b.Max.y).FirstOrDefault();
		}

		/// <summary>One fixed step: forces, gravity, friction, drag and sleep; landing on boxes; pucks
		/// that touch exchange their velocities along the line of centres; then the contact messages.</summary>
		internal static void Step(float dt)
		{
			List<BoxCollider> boxes = Colliders<BoxCollider>(false), zones = Colliders<BoxCollider>(true);
			List<Rigidbody> bodies = Engine.ActiveObjects().Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null).ToList();
			var touching = new HashSet<(object, object)>(new PairComparer());
			var messages = new List<(GameObject to, string message, object arg)>();

			foreach (Rigidbody body in bodies)
			{
				float half = body.GetComponent<CapsuleCollider>().height / 2;
				Vector3 p = body.transform.position, v = body.velocity + body.force * (dt / body.mass);
				body.force = Vector3.zero;
				bool held = body.constraints != RigidbodyConstraints.None;
				BoxCollider ground = Ground(boxes, p, half);
				if (held)
					v.y = 0;
				else if (ground == null)
					v.y -= Gravity * dt;
				if (ground != null)
				{
					float speed = (float)Math.Sqrt(v.x * v.x + v.z * v.z);
					float scale = speed > 0 ? Math.Max(0, speed - ground.friction * Gravity * dt) / speed : 0;
					v = new Vector3(v.x * scale, v.y, v.z * scale);
				}
				v = v * Math.Max(0, 1 - body.drag * dt);
				if (ground != null && v.y == 0 && v.x * v.x + v.z * v.z < SleepSpeed * SleepSpeed)
					v = Vector3.zero;
				Vector3 n = p + v * dt;
				if (!held && v.y < 0)
				{
					BoxCollider floor = boxes.Where(b => Over(b, n, 0) && p.y - half >= b.Max.y - Contact && n.y - half <= b.Max.y)
						.OrderByDescending(b => b.Max.y).FirstOrDefault();
					if (floor != null)
					{
						n.y = floor.Max.y + half;
						v.y = 0;
					}
				}
				body.velocity = v;
				body.transform.position = n;
			}

			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++)
					Collide(bodies[i], bodies[j], touching, messages);

			foreach (Rigidbody body in bodies)
			{
				var shape = body.GetComponent<CapsuleCollider>();
				BoxCollider ground = Ground(boxes, body.transform.position, shape.height / 2);
				if (ground != null)
				{
					var collision = new Collision { collider = ground };
					if (touching.Add((body, ground)) && !contacts.Contains((body, ground)))
						messages.Add((body.gameObject, "OnCollisionEnter", collision));
					messages.Add((body.gameObject, "OnCollisionStay", collision));
				}
				foreach (Transform child in body.transform.children)
					foreach (CapsuleCollider sensor in child.gameObject.components.OfType<CapsuleCollider>().Where(c => c.isTrigger))
						foreach (BoxCollider zone in zones)
						{
							Vector3 c = sensor.transform.position;
							if (Over(zone, c, sensor.radius) && c.y >= zone.Min.y && c.y <= zone.Max.y
								&& touching.Add((sensor, zone)) && !contacts.Contains((sensor, zone)))
								messages.Add((child.gameObject, "OnTriggerEnter", zone));
						}
			}
			contacts = touching;
			foreach (var (to, message, arg) in messages)
				if (!to.destroyed)
					Engine.SendMessage(to, message, arg);
		}

		static void Collide(Rigidbody a, Rigidbody b, HashSet<(object, object)> touching, List<(GameObject, string, object)> messages)
		{
			CapsuleCollider sa = a.GetComponent<CapsuleCollider>(), sb = b.GetComponent<CapsuleCollider>();
			Vector3 d = b.transform.position - a.transform.position;
			float dist = (float)Math.Sqrt(d.x * d.x + d.z * d.z), reach = sa.radius + sb.radius;
			if (Math.Abs(d.y) >= (sa.height + sb.height) / 2 || dist >= reach)
				return;
			Vector3 normal = dist > 0 ? new Vector3(d.x / dist, 0, d.z / dist) : new Vector3(0, 0, 1);
			Vector3 rel = b.velocity - a.velocity;
			float closing = rel.x * normal.x + rel.z * normal.z;
			if (closing < 0)
			{
				a.velocity = a.velocity + normal * closing;
				b.velocity = b.velocity - normal * closing;
			}
			a.transform.position = a.transform.position - normal * ((reach - dist) / 2);
			b.transform.position = b.transform.position + normal * ((reach - dist) / 2);
			touching.Add((a, b));
			if (!contacts.Contains((a, b)))
			{
				messages.Add((a.gameObject, "OnCollisionEnter", new Collision { collider = sb }));
				messages.Add((b.gameObject, "OnCollisionEnter", new Collision { collider = sa }));
			}
		}
	}

	/// <summary>The camera looks down on the lane: screen x maps across it (2.4 units over the
	/// screen's width) and screen y along it, 16 units over the screen's height, so that a point 5 %
	/// up the screen lies 5.5 units ahead of the camera, where the puck waits when the camera is at
	/// its start.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.ActiveObjects().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			var origin = new Vector3(eye.x + (position.x / Screen.width - 0.5f) * 2.4f, eye.y, eye.z + 5.5f + (position.y / Screen.height - 0.05f) * 16f);
			return new Ray(origin, Vector3.down);
		}
	}
}
