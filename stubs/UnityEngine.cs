// Stand-in for the Unity engine: only what the game's scripts call. It renders nothing and runs
// nothing by itself; the host builds the scenes, sends the scripts' messages and loads the level
// that Application.LoadLevel asked for.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static implicit operator bool(Object o) => o != null;
		public override string ToString() => name;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {}

	public class Light : Component {}

	public class Transform : Component {
		public Vector3 position;
	}

	public class GameObject : Object {
		// The objects of the loaded scene.
		public static List<GameObject> all = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) => all.Find(o => o.name == name && o.activeSelf);

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// A method that no component has is skipped silently here, whereas Unity by default logs
		/// an error when a message finds no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public record struct Vector2(float x, float y);
	public record struct Vector3(float x, float y, float z);
	public record struct Rect(float x, float y, float width, float height);

	public class Texture2D : Object {
		public int width, height;
	}

	public class Material : Object {
		/// <summary>
		/// Only prints the property and value, whereas Unity sets the property on the material.
		/// </summary>
		public void SetFloat(string property, float value) =>
			Console.WriteLine("material " + name + " " + property + " = " + value);
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString(string key, string defaultValue) => prefs.GetValueOrDefault(key) as string ?? defaultValue;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static int GetInt(string key, int defaultValue) => prefs.GetValueOrDefault(key) as int? ?? defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application {
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		// The level asked for; it is loaded at the end of the frame.
		public static string levelToLoad;
		public static void LoadLevel(string name) => levelToLoad = name;
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720 here, whereas Unity reports the real screen size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Time {
		public static float timeSinceLevelLoad, fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { Space }

	public record struct Touch(Vector2 position);

	public static class Input {
		// The input of the current step.
		public static KeyCode? keyUp;
		public static Touch[] touches = {};
		public static bool GetKeyUp(KeyCode key) => keyUp == key;
	}

	public static class GUI {
		public static void DrawTexture(Rect position, Texture2D image) =>
			Console.WriteLine("draw " + image.name + " at " + position);
	}
}
