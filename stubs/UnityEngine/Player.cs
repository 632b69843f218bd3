// Stand-in for the Unity engine, not Unity's code: the player loop that the host runs frame by
// frame in simulated time, levels, Resources, and the values that the host sets (Screen, Input,
// SystemInfo).
using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// The host's side: it registers levels and assets, runs frames and quits.
	/// </summary>
	public static class Player {
		public const float step = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		static List<MonoBehaviour> awaiting;
		static int frame;

		// A coroutine, or a method called by InvokeRepeating.
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public string method;
			public float at, rate;
			public int frame;
		}

		public static void AddLevel ( string name, Action build ) {
			levels[name] = build;
		}

		// A GameObject registered as an asset leaves the scene.
		public static void AddAsset ( string path, Object asset ) {
			assets[path] = asset;
			scene.Remove ( asset as GameObject );
		}

		public static void Run ( float seconds ) {
			for ( int i = (int)Math.Round ( seconds / step ); i > 0; i-- ) {
				Frame ();
			}
		}

		public static void Frame () {
			frame++;
			foreach ( MonoBehaviour m in Live () ) {
				if ( !m.started && Runs ( m ) ) {
					m.started = true;
					Call ( m, "Start", null );
				}
			}
			// FixedUpdate runs exactly once a frame here, on the same 0.02 s step as Update; Unity
			// runs it zero or more times a frame on its own fixed timestep.
			Each ( "FixedUpdate" );
			foreach ( Rigidbody body in scene.Where ( g => g.activeInHierarchy ).SelectMany ( g => g.components.OfType<Rigidbody> () ) ) {
				body.transform.position += body.velocity * step;
				body.transform.rotation = Quaternion.Euler ( body.angularVelocity * ( Mathf.Rad2Deg * step ) ) * body.transform.rotation;
			}
			Each ( "Update" );
			foreach ( Routine r in routines.ToList () ) {
				if ( r.frame < frame && Time.time >= r.at && Runs ( r.owner ) ) {
					Resume ( r );
				}
			}
			Each ( "LateUpdate" );
			GUI.labels.Clear ();
			Each ( "OnGUI" );
			foreach ( GameObject go in scene.Where ( Doomed ).ToList () ) {
				Remove ( go );
			}
			routines.RemoveAll ( r => r.owner.gameObject.destroyed );
			Time.time += step;
		}

		// Sends OnApplicationQuit to every behaviour and clears the scene.
		public static void Quit () {
			foreach ( MonoBehaviour m in scene.SelectMany ( g => g.components.OfType<MonoBehaviour> () ).ToList () ) {
				Call ( m, "OnApplicationQuit", null );
			}
			scene.ToList ().ForEach ( Remove );
			routines.Clear ();
		}

		internal static void LoadLevel ( string name ) {
			scene.Where ( g => !g.kept ).ToList ().ForEach ( Remove );
			awaiting = new List<MonoBehaviour> ();
			if ( levels.TryGetValue ( name, out Action build ) ) {
				build ();
			}
			else {
				Debug.Log ( "Level '" + name + "' couldn't be loaded" );
			}
			List<MonoBehaviour> built = awaiting;
			awaiting = null;
			built.ForEach ( Awake );
		}

		internal static void Awake ( MonoBehaviour m ) {
			if ( awaiting != null ) {
				awaiting.Add ( m );
			}
			else {
				Call ( m, "Awake", null );
			}
		}

		internal static void StartCoroutine ( MonoBehaviour owner, IEnumerator steps ) {
			Resume ( new Routine { owner = owner, steps = steps } );
		}

		// Runs a coroutine to its next yield, or calls an invoked method.
		static void Resume ( Routine r ) {
			r.frame = frame;
			if ( r.method != null ) {
				Call ( r.owner, r.method, null );
				r.at += r.rate;
			}
			else if ( r.steps.MoveNext () ) {
				r.at = Time.time + ( r.steps.Current is WaitForSeconds wait ? wait.seconds : 0f );
				if ( !routines.Contains ( r ) ) {
					routines.Add ( r );
				}
			}
			else {
				routines.Remove ( r );
			}
		}

		internal static bool Call ( MonoBehaviour m, string method, object value ) {
			MethodInfo info = m.GetType ().GetMethod ( method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			if ( info == null ) {
				return false;
			}
			object[] args = info.GetParameters ().Length == 0 ? null : new[] { value };
			info.Invoke ( m, BindingFlags.DoNotWrapExceptions, null, args, null );
			return true;
		}

		static List<MonoBehaviour> Live () {
			return scene.SelectMany ( g => g.components.OfType<MonoBehaviour> () ).ToList ();
		}

		static bool Runs ( MonoBehaviour m ) {
			return m.enabled && !m.gameObject.destroyed && m.gameObject.activeInHierarchy;
		}

		static void Each ( string method ) {
			foreach ( MonoBehaviour m in Live () ) {
				if ( m.started && Runs ( m ) ) {
					Call ( m, method, null );
				}
			}
		}

		static bool Doomed ( GameObject go ) {
			return go.destroyAt <= Time.time || go.transform.parent != null && Doomed ( go.transform.parent.gameObject );
		}

		static void Remove ( GameObject go ) {
			go.destroyed = true;
			scene.Remove ( go );
		}
	}

	public static class Application {
		// Destroys every object not kept by DontDestroyOnLoad, then builds the level.
		public static void LoadLevel ( string name ) {
			Player.LoadLevel ( name );
		}
	}

	public static class Resources {
		public static Object Load ( string path ) {
			return Player.assets.GetValueOrDefault ( path );
		}

		/// <summary>
		/// Does nothing here; Unity's unloads assets no longer referenced and returns an
		/// AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets () {
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		/// <summary>
		/// Always the fixed step here; Unity's deltaTime is the measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Player.step; } }
	}

	public static class Debug {
		public static void Log ( object message ) {
			Console.WriteLine ( message );
		}
	}

	public static class Screen {
		public static int width, height;
	}

	public static class SystemInfo {
		public static bool supportsGyroscope;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static Gyroscope gyro = new Gyroscope ();
	}

	public class Gyroscope {
		public bool enabled;
		public Vector3 gravity;
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// Keeps the labels drawn in this frame's OnGUI.
	public static class GUI {
		public static readonly List<string> labels = new List<string> ();

		public static void Label ( Rect position, string text ) {
			labels.Add ( text );
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect ( float x, float y, float width, float height ) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds ( float seconds ) {
			this.seconds = seconds;
		}
	}

	public class RequireComponent : Attribute {
		/// <summary>
		/// Ignored here: AddComponent never adds the required component, as Unity does.
		/// </summary>
		public RequireComponent ( Type requiredComponent ) {
		}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu ( string menuName ) {
		}
	}
}

namespace UnityEngine.UI {
	// Only so that the scripts' "using UnityEngine.UI;" compiles; they use nothing from it.
	class Placeholder {
	}
}
