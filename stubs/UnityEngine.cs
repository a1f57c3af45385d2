// Stand-in for the Unity engine: only what src/ and example/ call.
using System.Collections;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> scene = new();
		private readonly List<MonoBehaviour> components = new();
		private bool active = true;
		public string name;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(o => o.active && o.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => active = value;
		/// <summary>
		/// A method the component lacks is skipped without a word, whereas Unity's SendMessage logs
		/// an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName) => components.ForEach(c => c.Call(methodName));

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new() { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;

		internal object Call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		// No frames to wait for: it runs to its end at once.
		public void StartCoroutine(string methodName)
		{
			for (IEnumerator routine = (IEnumerator)Call(methodName); routine.MoveNext();) { }
		}
	}

	// A format's value is its bytes a pixel.
	public enum TextureFormat { RGB24 = 3, ARGB32 = 4 }

	public class Texture2D(int width, int height, TextureFormat format, bool mipChain)
	{
		private readonly byte[] pixels = new byte[width * height * (int)format];

		// Nothing renders, so the picture stays blank.
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new();
			new ImageWriter().WritePng(pixels, width, height, (ColorComponents)format, png);
			return png.ToArray();
		}
	}

	public record struct Rect(float x, float y, float width, float height);
	public enum ScaleMode { ScaleToFit }
	public enum KeyCode { None, Mouse0 }
	public class WaitForEndOfFrame { }
	/// <summary>
	/// These are plain fields here, while Unity reports the real screen size and allows no
	/// assignment.
	/// </summary>
	public static class Screen { public static int width = 800, height = 600; }
	/// <summary>
	/// This only records the rectangle, while Unity draws the texture.
	/// </summary>
	public static class GUI { public static Rect lastDrawn; public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode = 0, bool alphaBlend = true) => lastDrawn = position; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class Input
	{
		// Set by the host: the key that went up this frame.
		public static KeyCode keyUp;
		public static bool GetKeyUp(KeyCode key) => key == keyUp;
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> values = new();
		public static string GetString(string key) => values.GetValueOrDefault(key, "");
		public static void SetString(string key, string value) => values[key] = value;
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour { public bool interactable = true; }

	public class Dropdown : MonoBehaviour
	{
		public List<OptionData> options = new();
		public record OptionData(string text);
	}
}

namespace UnityEngine.SceneManagement
{
	public record struct Scene(string name);

	public static class SceneManager
	{
		private static Scene active;
		public static Scene GetActiveScene() => active;

		public static void LoadScene(string sceneName)
		{
			// This clears the objects at once and builds nothing, while Unity finishes loading in
			// the next frame.
			GameObject.scene.Clear();
			active = new(sceneName);
		}
	}
}
