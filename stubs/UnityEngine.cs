// A plain stand-in for the Unity engine, which can't run here: only the members that src/ calls, and the few
// that the host's part sets (a GameObject's tag, a Texture's name, Screen's size, Time's clocks). It renders
// nothing: GUI.DrawTexture and GUIText write what they would show to the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public	string		name;
		public	HideFlags	hideFlags;
		private	bool		destroyed;

		/// <summary>
		/// A destroyed object compares equal to null.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			obj.Destroy();
		}

		internal virtual void Destroy()
		{
			destroyed = true;
		}

		private static bool IsNull(Object obj)
		{
			return (object)obj == null || obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class Component : Object
	{
		public	GameObject	gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		private	static	List<GameObject>	scene = new List<GameObject>();
		private	List<Component>	components = new List<Component>();
		public	Transform	transform;
		public	string		tag = "Untagged";

		/// <summary>
		/// Adds a Transform and the given components, and puts the object in the scene.
		/// </summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform();
			Add(transform);
			foreach (Type type in components)
				Add((Component)Activator.CreateInstance(type));
			scene.Add(this);
		}

		private void Add(Component component)
		{
			component.name = name;
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		internal override void Destroy()
		{
			base.Destroy();
			scene.Remove(this);
			foreach (Component component in components)
				component.Destroy();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.Find(go => go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Transform : Component
	{
		public	Vector3	position;
		public	Vector3	eulerAngles;

		/// <summary>
		/// Adds the degrees to each axis, kept within 0 to 360.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(Wrap(eulerAngles.x + eulers.x), Wrap(eulerAngles.y + eulers.y), Wrap(eulerAngles.z + eulers.z));
		}

		private static float Wrap(float degrees)
		{
			return (degrees % 360 + 360) % 360;
		}
	}

	public class Renderer : Component
	{
		public	Material	material = new Material();
	}

	public class Material
	{
		public	Vector2	mainTextureOffset;
	}

	public class Texture : Object
	{
		public	int	width;
	}

	/// <summary>
	/// Text on the screen: writes its text to the console when it is set.
	/// </summary>
	public class GUIText : Component
	{
		public	Vector2	pixelOffset;

		public string text
		{
			set { Console.WriteLine(value); }
		}
	}

	public struct Vector2
	{
		public	float	x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3
	{
		public	float	x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Rect
	{
		public	float	x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, width, height);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
	}

	public enum HideFlags
	{
		None,
		HideAndDontSave
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}

	/// <summary>
	/// Set by the host.
	/// </summary>
	public static class Screen
	{
		public	static	int	width, height;
	}

	/// <summary>
	/// Set by the host at each frame, in seconds.
	/// </summary>
	public static class Time
	{
		public	static	float	time, realtimeSinceStartup;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		/// <summary>
		/// Writes the texture's name and where it would be drawn.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image)
		{
			Console.WriteLine(image.name + " " + position);
		}
	}
}
