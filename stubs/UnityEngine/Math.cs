// Stand-in for the Unity engine: vectors, rotations, colours, Mathf and Random.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// No == or != is defined here, so vectors cannot be compared with them; Unity's compare within
	/// a small tolerance.
	/// </summary>
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }

		public float sqrMagnitude {
			get { return x * x + y * y + z * z; }
		}

		public void Normalize () {
			float largo = (float)Math.Sqrt (sqrMagnitude);
			this = largo > 1e-5f ? this * (1 / largo) : new Vector3 ();
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float)Math.Sqrt ((a - b).sqrMagnitude);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		internal Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Turns about z, then x, then y, as the engine does.
		public static Quaternion Euler (float x, float y, float z) {
			return Eje (0, 1, 0, y) * Eje (1, 0, 0, x) * Eje (0, 0, 1, z);
		}

		private static Quaternion Eje (float ex, float ey, float ez, float grados) {
			double medio = grados * Math.PI / 360;
			float s = (float)Math.Sin (medio);
			return new Quaternion (ex * s, ey * s, ez * s, (float)Math.Cos (medio));
		}

		public Vector3 eulerAngles {
			get {
				float m12 = 2 * (y * z - w * x);
				float ex, ey, ez;
				if (Math.Abs (m12) < 0.9999f) {
					ex = (float)Math.Asin (-m12);
					ey = (float)Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					ez = (float)Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				} else {
					ex = (float)(m12 < 0 ? Math.PI / 2 : -Math.PI / 2);
					ey = (float)Math.Atan2 (-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3 (Grados (ex), Grados (ey), Grados (ez));
			}
			set { this = Euler (value.x, value.y, value.z); }
		}

		private static float Grados (float radianes) {
			float grados = (float)(radianes * 180 / Math.PI) % 360;
			return grados < 0 ? grados + 360 : grados;
		}

		// The turn that looks along forward with up as near the world's up as it can.
		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.sqrMagnitude < 1e-10f) {
				// Returns identity silently; Unity also returns identity but logs that the viewing
				// vector is zero.
				return identity;
			}
			Vector3 f = forward;
			f.Normalize ();
			Vector3 r = new Vector3 (f.z, 0, -f.x);
			if (r.sqrMagnitude < 1e-10f) {
				r = new Vector3 (1, 0, 0);
			}
			r.Normalize ();
			Vector3 u = new Vector3 (f.y * r.z - f.z * r.y, f.z * r.x - f.x * r.z, f.x * r.y - f.y * r.x);
			float traza = r.x + u.y + f.z;
			if (traza > 0) {
				float s = (float)Math.Sqrt (traza + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			} else if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			} else if (u.y > f.z) {
				float s = (float)Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			} else {
				float s = (float)Math.Sqrt (1 + f.z - r.x - u.y) * 2;
				return new Quaternion ((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
			}
		}

		internal static Quaternion Inversa (Quaternion q) {
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cruz (u, v) * 2;
			return v + t * q.w + Cruz (u, t);
		}

		private static Vector3 Cruz (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		internal Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color blue { get { return new Color (0, 0, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color magenta { get { return new Color (1, 0, 1, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }
		public static Color cyan { get { return new Color (0, 1, 1, 1); } }
	}

	public struct Color32 {
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf {
		// Eases current toward target over about smoothTime seconds, as a critically damped spring.
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
			float omega = 2 / Math.Max (0.0001f, smoothTime);
			float paso = omega * Time.deltaTime;
			float amortigua = 1 / (1 + paso + 0.48f * paso * paso + 0.235f * paso * paso * paso);
			float cambio = current - target;
			float temp = (currentVelocity + omega * cambio) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * amortigua;
			// Unlike Unity, nothing stops the result from passing target; Unity clamps it to
			// target and recomputes the velocity when it overshoots.
			return target + (cambio + temp) * amortigua;
		}
	}

	public static class Random {
		private static readonly System.Random azar = new System.Random ();

		public static int Range (int min, int max) {
			return max > min ? azar.Next (min, max) : min;
		}

		/// <summary>
		/// Never returns max, as NextDouble stays below 1; Unity's float Range can return max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)azar.NextDouble () * (max - min);
		}
	}
}
