// Stand-in for the Unity engine, not Unity's code: vectors, quaternions (on System.Numerics),
// Mathf, Random and colours as the scripts use them.
using System;
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 ( float x, float y ) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 ( 0, 0 ); } }

		public static Vector2 operator + ( Vector2 a, Vector2 b ) { return new Vector2 ( a.x + b.x, a.y + b.y ); }
		public static Vector2 operator * ( Vector2 a, float d ) { return new Vector2 ( a.x * d, a.y * d ); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 ( float x, float y, float z ) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 ( 0, 0, 0 ); } }
		public static Vector3 down { get { return new Vector3 ( 0, -1, 0 ); } }
		public float magnitude { get { return (float)Math.Sqrt ( x * x + y * y + z * z ); } }

		public static Vector3 operator + ( Vector3 a, Vector3 b ) { return new Vector3 ( a.x + b.x, a.y + b.y, a.z + b.z ); }
		public static Vector3 operator - ( Vector3 a, Vector3 b ) { return new Vector3 ( a.x - b.x, a.y - b.y, a.z - b.z ); }
		public static Vector3 operator - ( Vector3 a ) { return new Vector3 ( -a.x, -a.y, -a.z ); }
		public static Vector3 operator * ( Vector3 a, float d ) { return new Vector3 ( a.x * d, a.y * d, a.z * d ); }

		// A vector too short to have a direction becomes zero.
		public void Normalize () {
			float m = magnitude;
			this = m > 1e-5f ? this * ( 1f / m ) : zero;
		}

		public static Vector3 Lerp ( Vector3 a, Vector3 b, float t ) {
			return a + ( b - a ) * Mathf.Clamp01 ( t );
		}

		// A critically damped spring that reaches the target in about smoothTime seconds.
		public static Vector3 SmoothDamp ( Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime ) {
			// Unlike Unity's SmoothDamp, there is no maxSpeed limit and no check that stops the
			// result from passing the target, and the step is always Time.deltaTime.
			float omega = 2f / smoothTime;
			float x = omega * Time.deltaTime;
			float decay = 1f / ( 1f + x + 0.48f * x * x + 0.235f * x * x * x );
			Vector3 change = current - target;
			Vector3 temp = ( currentVelocity + change * omega ) * Time.deltaTime;
			currentVelocity = ( currentVelocity - temp * omega ) * decay;
			return target + ( change + temp ) * decay;
		}

		public override string ToString () {
			return string.Format ( CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z );
		}

		internal Numerics.Vector3 n { get { return new Numerics.Vector3 ( x, y, z ); } }
		internal static Vector3 From ( Numerics.Vector3 v ) { return new Vector3 ( v.X, v.Y, v.Z ); }
	}

	public struct Quaternion {
		internal Numerics.Quaternion q;

		Quaternion ( Numerics.Quaternion q ) {
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion ( Numerics.Quaternion.Identity ); } }

		// Degrees, turned about z, then x, then y, as Unity orders them.
		public static Quaternion Euler ( float x, float y, float z ) {
			return new Quaternion ( Numerics.Quaternion.CreateFromYawPitchRoll ( y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad ) );
		}

		public static Quaternion Euler ( Vector3 euler ) {
			return Euler ( euler.x, euler.y, euler.z );
		}

		// Each angle from 0 to 360, the inverse of Euler.
		public Vector3 eulerAngles {
			get {
				float x = q.X, y = q.Y, z = q.Z, w = q.W;
				double pitch = Math.Asin ( Math.Clamp ( -2 * ( y * z - w * x ), -1, 1 ) );
				double yaw = Math.Atan2 ( 2 * ( x * z + w * y ), 1 - 2 * ( x * x + y * y ) );
				double roll = Math.Atan2 ( 2 * ( x * y + w * z ), 1 - 2 * ( x * x + z * z ) );
				return new Vector3 ( Degrees ( pitch ), Degrees ( yaw ), Degrees ( roll ) );
			}
		}

		static float Degrees ( double radians ) {
			return (float)( ( radians * Mathf.Rad2Deg + 360 ) % 360 );
		}

		// Looks along forward with y up.
		public static Quaternion LookRotation ( Vector3 forward ) {
			// A zero forward, or one straight along y, normalizes a zero vector and gives NaN
			// here. Unity returns identity for a zero forward instead.
			Numerics.Vector3 z = Numerics.Vector3.Normalize ( forward.n );
			Numerics.Vector3 x = Numerics.Vector3.Normalize ( Numerics.Vector3.Cross ( Numerics.Vector3.UnitY, z ) );
			Numerics.Vector3 y = Numerics.Vector3.Cross ( z, x );
			return new Quaternion ( Numerics.Quaternion.CreateFromRotationMatrix ( new Numerics.Matrix4x4 ( x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1 ) ) );
		}

		public static Quaternion Slerp ( Quaternion a, Quaternion b, float t ) {
			return new Quaternion ( Numerics.Quaternion.Slerp ( a.q, b.q, Mathf.Clamp01 ( t ) ) );
		}

		public static Quaternion Inverse ( Quaternion rotation ) {
			return new Quaternion ( Numerics.Quaternion.Inverse ( rotation.q ) );
		}

		public static Quaternion operator * ( Quaternion a, Quaternion b ) { return new Quaternion ( a.q * b.q ); }
		public static Vector3 operator * ( Quaternion rotation, Vector3 point ) { return Vector3.From ( Numerics.Vector3.Transform ( point.n, rotation.q ) ); }
	}

	public static class Mathf {
		public const float Deg2Rad = (float)( Math.PI / 180 );
		public const float Rad2Deg = (float)( 180 / Math.PI );

		public static float Sin ( float f ) { return (float)Math.Sin ( f ); }
		public static float Cos ( float f ) { return (float)Math.Cos ( f ); }
		public static float Tan ( float f ) { return (float)Math.Tan ( f ); }
		public static float Atan ( float f ) { return (float)Math.Atan ( f ); }
		public static float Sqrt ( float f ) { return (float)Math.Sqrt ( f ); }
		public static float Max ( float a, float b ) { return Math.Max ( a, b ); }
		public static float Min ( float a, float b ) { return Math.Min ( a, b ); }
		public static float Clamp01 ( float value ) { return Math.Clamp ( value, 0f, 1f ); }

		public static float Lerp ( float a, float b, float t ) {
			return a + ( b - a ) * Clamp01 ( t );
		}

		// Goes from 0 up to length and back down, over and over.
		public static float PingPong ( float t, float length ) {
			float cycle = t - (float)Math.Floor ( t / ( length * 2 ) ) * length * 2;
			return length - Math.Abs ( cycle - length );
		}
	}

	public static class Random {
		/// <summary>
		/// Seeded once from the system. Unlike Unity's Random, there is no InitState or state to
		/// set, so a run can't be repeated by seed.
		/// </summary>
		static readonly System.Random source = new System.Random ();

		// max is excluded.
		public static int Range ( int min, int max ) { return source.Next ( min, max ); }
		public static float Range ( float min, float max ) { return min + value * ( max - min ); }
		public static float value { get { return (float)source.NextDouble (); } }

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do {
					v = new Vector3 ( Range ( -1f, 1f ), Range ( -1f, 1f ), Range ( -1f, 1f ) );
				} while ( v.magnitude > 1 );
				return v;
			}
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color ( float r, float g, float b, float a ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		// 0 to 3: r, g, b, a.
		public float this[int index] {
			// Any index other than 0, 1 or 2 reads and writes a here; Unity throws
			// IndexOutOfRangeException for an index outside 0 to 3.
			get { return index == 0 ? r : index == 1 ? g : index == 2 ? b : a; }
			set {
				if ( index == 0 ) r = value;
				else if ( index == 1 ) g = value;
				else if ( index == 2 ) b = value;
				else a = value;
			}
		}

		public static implicit operator Color ( Color32 c ) { return new Color ( c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f ); }
		public static implicit operator Color32 ( Color c ) { return new Color32 ( Byte ( c.r ), Byte ( c.g ), Byte ( c.b ), Byte ( c.a ) ); }

		static byte Byte ( float f ) {
			return (byte)Math.Round ( Mathf.Clamp01 ( f ) * 255 );
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 ( byte r, byte g, byte b, byte a ) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
