// Stand-in for the Unity engine, not Unity's code: the components and assets that the scripts
// use, holding their values. Nothing is rendered and there is no physics but Rigidbody's
// velocities, which the player loop applies.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Only two of Unity's clear flags are here, with Unity's values; Unity also has Depth and
	/// Nothing, which this stub lacks.
	/// </summary>
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

	public class Camera : Behaviour {
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;
		public bool orthographic;
	}

	public class Skybox : Behaviour {
		public Material material;
	}

	public class Light : Behaviour {
		public Color color = new Color ( 1, 1, 1, 1 );
	}

	public class Material : Object {
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetColor ( string propertyName, Color color ) { colors[propertyName] = color; }
		public Color GetColor ( string propertyName ) { return colors.GetValueOrDefault ( propertyName ); }
		public void SetTextureOffset ( string propertyName, Vector2 offset ) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset ( string propertyName ) { return offsets.GetValueOrDefault ( propertyName ); }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}

	public class Mesh : Object {
		public Vector3[] normals = new Vector3[0];
		readonly List<int[]> triangles = new List<int[]> ();

		public int subMeshCount { get { return triangles.Count; } }

		public int[] GetTriangles ( int submesh ) {
			return (int[])triangles[submesh].Clone ();
		}

		public void SetTriangles ( int[] triangles, int submesh ) {
			while ( this.triangles.Count <= submesh ) {
				this.triangles.Add ( new int[0] );
			}
			this.triangles[submesh] = triangles;
		}
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public class Collider : Component {
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = new Color ( 1, 1, 1, 1 );
	}

	/// <summary>
	/// Empty here, with none of Unity's ParticleSystem members such as Play or emission.
	/// </summary>
	public class ParticleSystem : Component {
	}

	public class ParticleAnimator : Component {
	}
}
