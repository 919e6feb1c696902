// Stand-in for Unity's UnityEngine (no Unity here): the drawing side kept as plain data (nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		/// <summary>
		/// Width and height start at 64 here and depend on nothing else; in Unity they give the
		/// texture's real size.
		/// </summary>
		public int width = 64;
		public int height = 64;

		internal Texture(string name)
		{
			this.name = name;
		}
	}

	public class TextAsset : Object
	{
		string _text = "";

		public TextAsset()
		{
		}

		internal TextAsset(string name, string text)
		{
			this.name = name;
			_text = text ?? "";
		}

		public string text { get { return _text; } }
	}

	public class Mesh : Object
	{
		/// <summary>
		/// A Mesh here holds no vertices or other geometry, unlike Unity's Mesh, which stores mesh
		/// data.
		/// </summary>
		public Mesh()
		{
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		internal Material(string name)
		{
			this.name = name;
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return textures.TryGetValue(propertyName, out t) ? t : null;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
		}
	}

	// material: this renderer's own instance, made from the shared one on first access (as in Unity).
	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] shared = new Material[1];
		bool instanced;

		public Material sharedMaterial
		{
			get
			{
				if (shared.Length == 0)
					return null;
				// An unassigned slot gets a new Material on first read here; Unity's
				// sharedMaterial gives null when none is assigned.
				if (shared[0] == null)
					shared[0] = new Material(gameObject != null ? gameObject.name : "Material");
				return shared[0];
			}
			set
			{
				if (shared.Length == 0)
					shared = new Material[1];
				shared[0] = value;
				instanced = false;
			}
		}

		public Material material
		{
			get
			{
				Instance();
				return shared.Length > 0 ? shared[0] : null;
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get
			{
				Instance();
				return (Material[])shared.Clone();
			}
			set
			{
				shared = value != null ? (Material[])value.Clone() : new Material[0];
				instanced = false;
			}
		}

		void Instance()
		{
			if (instanced)
				return;
			instanced = true;
			for (int i = 0; i < shared.Length; i++)
			{
				Material m = shared[i] != null ? new Material(shared[i]) : new Material(gameObject != null ? gameObject.name : "Material");
				m.name = m.name + " (Instance)";
				shared[i] = m;
			}
		}

		internal override void AfterCopy(Component original)
		{
			shared = (Material[])((Renderer)original).shared.Clone();
			instanced = false;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class MeshFilter : Component
	{
		Mesh _mesh;

		public Mesh mesh
		{
			get
			{
				if (_mesh == null)
				{
					_mesh = new Mesh();
					_mesh.name = gameObject != null ? gameObject.name : "Mesh";
				}
				return _mesh;
			}
			set { _mesh = value; }
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;
	}
}
