// Stand-in for the Unity engine, not Unity's code: objects, components and the transform
// hierarchy, with only the members that the scripts and the host call.
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		// Destroys at the end of the frame, or at the end of the first frame t seconds later.
		public static void Destroy ( Object obj, float t = 0f ) {
			// Only GameObjects can be destroyed here: passing a component throws
			// InvalidCastException, whereas Unity removes just that component.
			GameObject go = (GameObject)obj;
			go.destroyAt = Math.Min ( go.destroyAt, Time.time + t );
		}

		public static void DontDestroyOnLoad ( Object obj ) {
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		// Clones a GameObject, with its components and their fields, into the scene.
		public static Object Instantiate ( Object original, Vector3 position, Quaternion rotation ) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject ( source.name + "(Clone)" ) { tag = source.tag };
			clone.transform.localScale = source.transform.localScale;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Skip(1) passes over the source's Transform, since the clone already has its own.
			// Children are not copied here, unlike Unity, which clones the whole hierarchy.
			foreach ( Component c in source.components.Skip ( 1 ) ) {
				clone.components.Add ( c.CloneFor ( clone ) );
			}
			foreach ( MonoBehaviour m in clone.components.OfType<MonoBehaviour> () ) {
				Player.Awake ( m );
			}
			return clone;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool kept, destroyed;
		internal float destroyAt = float.PositiveInfinity;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject ( string name ) {
			this.name = name;
			components.Add ( new Transform { gameObject = this } );
			Player.scene.Add ( this );
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public bool activeInHierarchy {
			get { return activeSelf && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); }
		}

		public void SetActive ( bool value ) {
			// Only the flag changes; Unity would also call OnEnable or OnDisable on the
			// behaviours, which this stub never sends.
			activeSelf = value;
		}

		// Awake runs here, or once the level being built is complete.
		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add ( c );
			if ( c is MonoBehaviour m ) {
				Player.Awake ( m );
			}
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public Component GetComponent ( Type type ) {
			return components.FirstOrDefault ( type.IsInstanceOfType );
		}

		// Calls the method, public or private, on each behaviour; the value is its argument if it takes one.
		public void SendMessage ( string methodName, object value ) {
			bool received = false;
			foreach ( MonoBehaviour m in components.OfType<MonoBehaviour> ().ToList () ) {
				received |= Player.Call ( m, methodName, value );
			}
			if ( !received ) {
				Debug.Log ( "SendMessage " + methodName + " has no receiver!" );
			}
		}

		public static GameObject Find ( string name ) {
			return Player.scene.FirstOrDefault ( g => g.name == name && g.activeInHierarchy );
		}

		public static GameObject[] FindGameObjectsWithTag ( string tag ) {
			return Player.scene.Where ( g => g.tag == tag && g.activeInHierarchy ).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return gameObject.camera; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public bool active { get { return gameObject.activeSelf; } set { gameObject.SetActive ( value ); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent ( Type type ) {
			return gameObject.GetComponent ( type );
		}

		internal Component CloneFor ( GameObject go ) {
			Component c = (Component)MemberwiseClone ();
			c.gameObject = go;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine ( IEnumerator routine ) {
			Player.StartCoroutine ( this, routine );
		}

		public void InvokeRepeating ( string methodName, float time, float repeatRate ) {
			Player.routines.Add ( new Player.Routine { owner = this, method = methodName, at = Time.time + time, rate = repeatRate } );
		}
	}

	// Scale is kept but does not pass on to children.
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 ( 1, 1, 1 );
		Transform parentTransform;

		// Keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse ( parent.rotation ) * ( value - parent.position ); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse ( parent.rotation ) * value; }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler ( value ); }
		}

		public void Rotate ( Vector3 eulers ) {
			localRotation = localRotation * Quaternion.Euler ( eulers );
		}

		public void Rotate ( float xAngle, float yAngle, float zAngle ) {
			Rotate ( new Vector3 ( xAngle, yAngle, zAngle ) );
		}
	}
}
