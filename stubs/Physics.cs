// Stand-in for the Unity 4 engine: bodies with plain motion and no collision detection (the host
// delivers collisions), colliders holding their flags, overlap by distance, raycasts by simple geometry.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component, Corpo
	{
		static readonly Vector2 gravidade = new Vector2(0, -9.81f);
		public float mass = 1;
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
		public bool fixedAngle;
		public float angularVelocity;
		Vector2 forca;
		float torque;

		public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
		public void AddForce(Vector2 f, ForceMode2D modo)
		{
			if (!gameObject.activeInHierarchy) return;
			if (modo == ForceMode2D.Impulse) { if (!isKinematic) velocity += f / mass; }
			else forca += f;
		}
		public void AddTorque(float t) { torque += t; }

		void Corpo.Passo(float dt)
		{
			if (isKinematic) { forca = Vector2.zero; torque = 0; return; }
			// No drag slows the body, unlike Unity's Rigidbody2D, whose drag and angularDrag (0.05
			// by default) reduce its speeds each step.
			velocity += (gravidade * gravityScale + forca / mass) * dt;
			if (!fixedAngle) angularVelocity += torque / mass * Mathf.Rad2Deg * dt;
			forca = Vector2.zero; torque = 0;
			transform.position += (Vector3)(velocity * dt);
			if (!fixedAngle && angularVelocity != 0) transform.rotation = Quaternion.Euler(0, 0, angularVelocity * dt) * transform.rotation;
		}
	}

	/// <summary>A 3D body that only turns, with the engine's default angular drag (0.05) and top angular speed (7 rad/s).</summary>
	public class Rigidbody : Component, Corpo
	{
		const float arrasto = 0.05f, maximo = 7;
		public float mass = 1;
		public Vector3 angularVelocity;
		Vector3 torque;
		public void AddTorque(float x, float y, float z) { torque += new Vector3(x, y, z); }
		void Corpo.Passo(float dt)
		{
			angularVelocity = (angularVelocity + torque / mass * dt) / (1 + dt * arrasto);
			if (angularVelocity.magnitude > maximo) angularVelocity = angularVelocity.normalized * maximo;
			torque = Vector3.zero;
			Vector3 graus = angularVelocity * (Mathf.Rad2Deg * dt);
			if (graus != Vector3.zero) transform.rotation = Quaternion.Euler(graus) * transform.rotation;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }

	/// <summary>A 3D box collider, for raycasts: its size is centred on the object.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}
	public class BoxCollider : Collider { }

	public class Collision2D
	{
		public Collision2D(GameObject outro, Vector2 velocidadeRelativa) { gameObject = outro; relativeVelocity = velocidadeRelativa; }
		public GameObject gameObject { get; private set; }
		public Vector2 relativeVelocity { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider { get { return gameObject.collider2D; } }
		public Rigidbody2D rigidbody { get { return gameObject.rigidbody2D; } }
	}

	public static class Physics2D
	{
		/// <summary>The enabled 2D colliders whose objects lie within the radius of the point.</summary>
		public static Collider2D[] OverlapCircleAll(Vector2 ponto, float raio)
		{
			List<Collider2D> l = new List<Collider2D>();
			foreach (GameObject g in Engine.Objetos())
			{
				if (!g.activeInHierarchy) continue;
				// Only the object's position is tested against the circle, unlike Unity, which
				// overlaps the collider's own shape with it.
				foreach (Collider2D c in g.GetComponents<Collider2D>())
					if (c.enabled && Vector2.Distance(g.transform.position, ponto) <= raio) l.Add(c);
			}
			return l.ToArray();
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origem, Vector3 direcao) { origin = origem; direction = direcao.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled 3D collider whose box the ray passes through (rays along z).</summary>
		public static bool Raycast(Ray r, out RaycastHit hit, float distancia)
		{
			hit = new RaycastHit();
			float melhor = float.MaxValue;
			foreach (GameObject g in Engine.Objetos())
			{
				Collider c = g.collider;
				if (!c || !c.enabled || !g.activeInHierarchy || r.direction.z == 0) continue;
				// The box is scaled but not rotated, unlike Unity, which tests the collider as its
				// object is oriented.
				Vector3 centro = g.transform.position, tam = Vector3.Scale(c.size, g.transform.lossyScale);
				float t = (centro.z - r.origin.z) / r.direction.z;
				if (t < 0 || t > distancia) continue;
				Vector3 p = r.origin + r.direction * t;
				if (System.Math.Abs(p.x - centro.x) <= System.Math.Abs(tam.x) / 2 && System.Math.Abs(p.y - centro.y) <= System.Math.Abs(tam.y) / 2 && t < melhor)
				{
					melhor = t;
					hit.collider = c; hit.point = p;
				}
			}
			return hit.collider != null;
		}
	}
}
