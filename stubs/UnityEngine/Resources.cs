// Stand-in for Unity's UnityEngine (no Unity here): Resources.Load and the reader of the plain layout files.
//
// The layout format (scenes: <Player.ScenesPath>/<name>.layout; prefabs: <Player.ResourcesPath>/<path>.layout):
//
//   # a comment; blank lines are skipped. Indent: two spaces per tree level (tabs are not allowed).
//   Name of object [inactive]       an object line: the object's name (may contain spaces); a trailing
//                                   `[inactive]` makes it start inactive.
//     + Type key=value key=value    a component line, at the indent of the object's children: adds the
//                                   component Type (UnityEngine type or game script class, by name in any
//                                   loaded assembly) and sets its fields/properties (public or private
//                                   instance fields, or settable properties) from the pairs.
//     + Transform position=x,y,z localScale=x,y,z localRotation=x,y,z,w
//                                   sets the object's own Transform (position is local to the parent).
//     Child name                    a child object line, one level deeper than its parent.
//
// Values by the member's type: int, float, bool (true/false), string (a bare word, or "double quoted";
// "" is empty), enums by name, Vector2/Vector3/Color/Rect/Quaternion as comma-separated numbers
// (Rect = x,y,width,height; Color = r,g,b,a, a defaults to 1), arrays and List<T> as elements separated
// by `;` (`[]` is empty), GameObject/Transform/Component as `/Root/Child/Grandchild` (names from a root
// object of the same file; for a Component, that object's component of the member's type) or
// `res:Some/Path` (Resources.Load; for a Component, the prefab's component of that type), a Texture/
// AudioClip/Material/Mesh/AnimationClip/TextAsset as any word (a blank placeholder with that name) or
// `res:Path`, `null` for null. Values with spaces are quoted; quoted values may hold `;` and `,`.
// All values are set after the whole file is built, in file order.
//
// Animation: `+ Animation ANIM_Black=1.0:LoadScreenEnd@1.0 ANIM_Idle=0.5:Loop` - each key that is not a
// member of Animation is a clip: its length in seconds, then `:`-separated events `Function@time`
// (a part that is a WrapMode name, e.g. Loop, sets the clip's wrap mode). Members such as
// playAutomatically=true, wrapMode=Once and clip=NAME (the default clip, by clip name) are set as usual.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static HashSet<string> loading = new HashSet<string>();
		static readonly string[] textExtensions = { ".txt", ".xml", ".json", ".csv", ".bytes" };

		internal static void Reset()
		{
			cache.Clear();
			loading.Clear();
		}

		public static Object Load(string path)
		{
			if (path == null)
				return null;
			path = path.Replace('\\', '/').Trim('/');
			Object found;
			if (cache.TryGetValue(path, out found) && found)
				return found;
			found = LoadUncached(path);
			if (!ReferenceEquals(found, null))
				cache[path] = found;
			return found;
		}

		static Object LoadUncached(string path)
		{
			string root = Player.ResourcesPath;
			string baseName = path.Substring(path.LastIndexOf('/') + 1);
			string layout = Path.Combine(root, path + ".layout");
			if (File.Exists(layout))
			{
				if (loading.Contains(path))
				{
					Player.Log("Resources.Load: " + path + " refers to itself");
					return null;
				}
				loading.Add(path);
				try
				{
					List<GameObject> built = Layout.Build(layout);
					if (built.Count == 0)
						return null;
					if (built.Count > 1)
						Player.Log("Resources.Load: " + path + ".layout has more than one root; the first is the prefab");
					return built[0];
				}
				finally
				{
					loading.Remove(path);
				}
			}
			foreach (string ext in textExtensions)
			{
				string file = Path.Combine(root, path + ext);
				if (File.Exists(file))
					return new TextAsset(baseName, File.ReadAllText(file));
			}
			string first = path.Contains("/") ? path.Substring(0, path.IndexOf('/')) : "";
			if (first == "Textures" || first == "Text")
				return new Texture(baseName);
			if (first == "ExternalSound")
				return new AudioClip(baseName, 1f);
			Player.Log("Resources.Load: not found " + path);
			return null;
		}
	}

	internal static class Layout
	{
		class Pending
		{
			internal Component target;
			internal string key;
			internal string raw;
			internal int line;
		}

		static Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		static bool scannedBaseDirectory;

		// Builds the objects of the file (outside the world: no lifecycle) and returns its root objects.
		internal static List<GameObject> Build(string file)
		{
			List<GameObject> roots = new List<GameObject>();
			List<GameObject> stack = new List<GameObject>();
			List<Pending> pending = new List<Pending>();
			List<KeyValuePair<Animation, string>> defaultClips = new List<KeyValuePair<Animation, string>>();
			string where = Path.GetFileName(file);
			string[] lines = File.ReadAllLines(file);
			for (int i = 0; i < lines.Length; i++)
			{
				int lineNo = i + 1;
				string raw = lines[i].TrimEnd('\r', ' ', '\t');
				string trimmed = raw.TrimStart(' ');
				if (trimmed.Length == 0 || trimmed.StartsWith("#"))
					continue;
				if (trimmed.StartsWith("\t"))
				{
					Player.Log("layout " + where + ":" + lineNo + ": tabs are not allowed in the indent; line skipped");
					continue;
				}
				int spaces = raw.Length - trimmed.Length;
				if (spaces % 2 != 0)
					Player.Log("layout " + where + ":" + lineNo + ": odd indent");
				int level = spaces / 2;
				if (trimmed.StartsWith("+"))
				{
					if (level < 1 || level - 1 >= stack.Count)
					{
						Player.Log("layout " + where + ":" + lineNo + ": component line without an object above it at the parent indent");
						continue;
					}
					stack.RemoveRange(level, stack.Count - level);
					ReadComponent(stack[level - 1], trimmed.Substring(1).Trim(), where, lineNo, pending, defaultClips);
					continue;
				}
				if (level > stack.Count)
				{
					Player.Log("layout " + where + ":" + lineNo + ": indent too deep; taken as a child of the object above");
					level = stack.Count;
				}
				stack.RemoveRange(level, stack.Count - level);
				bool inactive = false;
				string name = trimmed;
				if (name.EndsWith("[inactive]"))
				{
					inactive = true;
					name = name.Substring(0, name.Length - "[inactive]".Length).TrimEnd();
				}
				GameObject go = new GameObject(name, true);
				go.activeSelfFlag = !inactive;
				if (level == 0)
					roots.Add(go);
				else
					go.transform.AttachTo(stack[level - 1].transform);
				stack.Add(go);
			}
			foreach (Pending p in pending)
				Apply(p, roots, where);
			foreach (KeyValuePair<Animation, string> d in defaultClips)
			{
				AnimationState s = d.Key[d.Value];
				if (s == null)
				{
					Player.Log("layout " + where + ": Animation on '" + d.Key.name + "' has no clip '" + d.Value + "' for clip=");
					AnimationClip c = new AnimationClip();
					c.name = d.Value;
					d.Key.AddClip(c, d.Value);
					s = d.Key[d.Value];
				}
				d.Key.clip = s.clipRef;
			}
			return roots;
		}

		static void ReadComponent(GameObject go, string text, string where, int lineNo, List<Pending> pending, List<KeyValuePair<Animation, string>> defaultClips)
		{
			List<string> tokens = Tokenize(text);
			if (tokens.Count == 0)
				return;
			Component comp;
			if (tokens[0] == "Transform")
				comp = go.transform;
			else
			{
				Type t = FindType(tokens[0]);
				if (t == null || !typeof(Component).IsAssignableFrom(t) || t.IsAbstract)
				{
					Player.Log("layout " + where + ":" + lineNo + ": unknown component type " + tokens[0]);
					return;
				}
				comp = (Component)Activator.CreateInstance(t, true);
				comp.gameObject = go;
				go.components.Add(comp);
			}
			Animation anim = comp as Animation;
			for (int k = 1; k < tokens.Count; k++)
			{
				string tok = tokens[k];
				int eq = tok.IndexOf('=');
				if (eq <= 0)
				{
					Player.Log("layout " + where + ":" + lineNo + ": expected key=value, got " + tok);
					continue;
				}
				string key = tok.Substring(0, eq);
				string value = tok.Substring(eq + 1);
				if (anim != null && key == "clip")
				{
					defaultClips.Add(new KeyValuePair<Animation, string>(anim, Unquote(value)));
					continue;
				}
				if (anim != null && FindMember(typeof(Animation), key) == null)
				{
					ReadClip(anim, key, Unquote(value), where, lineNo);
					continue;
				}
				Pending p = new Pending();
				p.target = comp;
				p.key = key;
				p.raw = value;
				p.line = lineNo;
				pending.Add(p);
			}
		}

		// NAME=length[:Function@time][:WrapMode]...
		static void ReadClip(Animation anim, string name, string value, string where, int lineNo)
		{
			string[] parts = value.Split(':');
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			float len;
			if (!float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out len))
				Player.Log("layout " + where + ":" + lineNo + ": clip " + name + ": bad length " + parts[0]);
			clip.explicitLength = len;
			for (int i = 1; i < parts.Length; i++)
			{
				string part = parts[i].Trim();
				if (part.Length == 0)
					continue;
				int at = part.IndexOf('@');
				WrapMode wm;
				float time;
				if (at > 0 && float.TryParse(part.Substring(at + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out time))
					clip.AddEvent(part.Substring(0, at), time);
				else if (at < 0 && Enum.TryParse(part, false, out wm))
					clip.wrapMode = wm;
				else
					Player.Log("layout " + where + ":" + lineNo + ": clip " + name + ": bad event " + part);
			}
			anim.AddClip(clip, name);
		}

		static void Apply(Pending p, List<GameObject> roots, string where)
		{
			string key = p.key;
			if (p.target is Transform && (key == "position" || key == "localPosition"))
				key = "localPosition";
			else if (p.target is Transform && key == "rotation")
				key = "localRotation";
			MemberInfo m = FindMember(p.target.GetType(), key);
			if (m == null)
			{
				Player.Log("layout " + where + ":" + p.line + ": " + p.target.GetType().Name + " has no member " + p.key);
				return;
			}
			Type type = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
			object value;
			try
			{
				value = Convert(p.raw, type, roots);
			}
			catch (Exception e)
			{
				Player.Log("layout " + where + ":" + p.line + ": " + p.key + "=" + p.raw + ": " + e.Message);
				return;
			}
			if (m is FieldInfo)
				((FieldInfo)m).SetValue(p.target, value);
			else
				((PropertyInfo)m).SetValue(p.target, value);
		}

		internal static MemberInfo FindMember(Type type, string name)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, flags);
				if (f != null && !f.IsInitOnly)
					return f;
				PropertyInfo pi = t.GetProperty(name, flags);
				if (pi != null && pi.CanWrite && pi.GetIndexParameters().Length == 0)
					return pi;
			}
			return null;
		}

		internal static Type FindType(string name)
		{
			Type t;
			if (typeCache.TryGetValue(name, out t))
				return t;
			t = typeof(Object).Assembly.GetType("UnityEngine." + name);
			if (t == null)
				t = SearchAssemblies(name);
			if (t == null && !scannedBaseDirectory)
			{
				// The game's assembly may not be loaded yet: load the assemblies beside the program.
				scannedBaseDirectory = true;
				HashSet<string> loaded = new HashSet<string>();
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
					loaded.Add(a.GetName().Name);
				foreach (string dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
				{
					if (loaded.Contains(Path.GetFileNameWithoutExtension(dll)))
						continue;
					try
					{
						Assembly.Load(AssemblyName.GetAssemblyName(dll));
					}
					catch (Exception)
					{
					}
				}
				t = SearchAssemblies(name);
			}
			if (t != null)
				typeCache[name] = t;
			return t;
		}

		static Type SearchAssemblies(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name);
				if (t != null && typeof(Component).IsAssignableFrom(t))
					return t;
			}
			return null;
		}

		// ---- values ----

		static List<string> Tokenize(string text)
		{
			List<string> tokens = new List<string>();
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			bool any = false;
			foreach (char c in text)
			{
				if (c == '"')
					quoted = !quoted;
				if (!quoted && (c == ' ' || c == '\t'))
				{
					if (any)
						tokens.Add(sb.ToString());
					sb.Clear();
					any = false;
					continue;
				}
				sb.Append(c);
				any = true;
			}
			if (any)
				tokens.Add(sb.ToString());
			return tokens;
		}

		static string Unquote(string s)
		{
			if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
				return s.Substring(1, s.Length - 2);
			return s;
		}

		static List<string> SplitOutsideQuotes(string s, char sep)
		{
			List<string> parts = new List<string>();
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			foreach (char c in s)
			{
				if (c == '"')
					quoted = !quoted;
				if (c == sep && !quoted)
				{
					parts.Add(sb.ToString());
					sb.Clear();
				}
				else
					sb.Append(c);
			}
			parts.Add(sb.ToString());
			return parts;
		}

		static float[] Numbers(string s, int min, int max)
		{
			string[] parts = Unquote(s).Split(',');
			if (parts.Length < min || parts.Length > max)
				throw new FormatException("expected " + min + (max != min ? " to " + max : "") + " comma-separated numbers");
			float[] v = new float[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				v[i] = float.Parse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
			return v;
		}

		static object Convert(string raw, Type type, List<GameObject> roots)
		{
			string s = Unquote(raw);
			if (type == typeof(string))
				return s;
			if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
			{
				Type elem = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
				List<string> parts = new List<string>();
				string body = raw;
				if (body.Length >= 2 && body[0] == '"' && body[body.Length - 1] == '"' && body.IndexOf('"', 1) == body.Length - 1)
					body = body.Substring(1, body.Length - 2);
				if (body != "[]" && body.Length > 0)
					parts = SplitOutsideQuotes(body, ';');
				IList list = type.IsArray ? (IList)Array.CreateInstance(elem, parts.Count) : (IList)Activator.CreateInstance(type);
				for (int i = 0; i < parts.Count; i++)
				{
					object e = Convert(parts[i].Trim(), elem, roots);
					if (type.IsArray)
						list[i] = e;
					else
						list.Add(e);
				}
				return list;
			}
			if (s == "null" && !type.IsValueType)
				return null;
			if (type.IsEnum)
				return Enum.Parse(type, s, false);
			if (type == typeof(bool))
				return bool.Parse(s);
			if (type == typeof(char))
				return s.Length > 0 ? s[0] : '\0';
			if (type.IsPrimitive || type == typeof(decimal))
				return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
			if (type == typeof(Vector2))
			{
				float[] v = Numbers(s, 2, 2);
				return new Vector2(v[0], v[1]);
			}
			if (type == typeof(Vector3))
			{
				float[] v = Numbers(s, 2, 3);
				return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
			}
			if (type == typeof(Quaternion))
			{
				float[] v = Numbers(s, 4, 4);
				return new Quaternion(v[0], v[1], v[2], v[3]);
			}
			if (type == typeof(Color))
			{
				float[] v = Numbers(s, 3, 4);
				return new Color(v[0], v[1], v[2], v.Length > 3 ? v[3] : 1);
			}
			if (type == typeof(Rect))
			{
				float[] v = Numbers(s, 4, 4);
				return new Rect(v[0], v[1], v[2], v[3]);
			}
			if (typeof(Object).IsAssignableFrom(type))
				return Reference(s, type, roots);
			throw new FormatException("cannot read a value of type " + type.Name);
		}

		static object Reference(string s, Type type, List<GameObject> roots)
		{
			Object found = null;
			if (s.StartsWith("res:"))
				found = Resources.Load(s.Substring(4));
			else if (s.StartsWith("/"))
			{
				found = FindPath(s, roots);
				if (found == null)
					throw new FormatException("no object at " + s);
			}
			else if (type == typeof(Texture)) return new Texture(s);
			else if (type == typeof(AudioClip)) return new AudioClip(s, 1f);
			else if (type == typeof(Material)) return new Material(s);
			else if (type == typeof(TextAsset)) return new TextAsset(s, "");
			else if (type == typeof(Mesh)) { Mesh m = new Mesh(); m.name = s; return m; }
			else if (type == typeof(AnimationClip)) { AnimationClip c = new AnimationClip(); c.name = s; return c; }
			else
				throw new FormatException("a " + type.Name + " is given as /Root/Child or res:Path");
			if (ReferenceEquals(found, null) || type.IsInstanceOfType(found))
				return found;
			GameObject go = found as GameObject;
			if (go == null && found is Component)
				go = ((Component)found).gameObject;
			if (go != null && type == typeof(GameObject))
				return go;
			if (go != null && typeof(Component).IsAssignableFrom(type))
			{
				Component c = go.GetComponent(type);
				if (c == null)
					throw new FormatException("'" + go.name + "' has no " + type.Name);
				return c;
			}
			throw new FormatException(s + " is a " + found.GetType().Name + ", not a " + type.Name);
		}

		static GameObject FindPath(string path, List<GameObject> roots)
		{
			string[] parts = path.Trim('/').Split('/');
			GameObject cur = null;
			foreach (GameObject r in roots)
				if (r.name == parts[0])
				{
					cur = r;
					break;
				}
			for (int i = 1; i < parts.Length && cur != null; i++)
			{
				GameObject next = null;
				foreach (Transform t in cur.transform.children)
					if (t.name == parts[i])
					{
						next = t.gameObject;
						break;
					}
				cur = next;
			}
			return cur;
		}
	}
}
