// A plain stand-in for the Unity engine, the members the game calls: nothing is drawn or played,
// there is no frame loop, PlayerPrefs are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public static readonly Vector3 zero = new Vector3();
		public static readonly Vector3 one = new Vector3(1, 1, 1);

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class GameObject {
		public Transform transform;
		public bool activeSelf = true;

		public GameObject () {
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Only the flag changes, unlike Unity, where deactivating also calls OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			return component;
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get {
				return gameObject.transform;
			}
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
	}

	public class MonoBehaviour : Component {
	}

	public class AudioSource : Component {
		public float volume;
	}

	public static class AudioListener {
		public static float volume;
	}

	public class TextAsset {
		public string text;
	}

	public static class Resources {
		/// <summary>
		/// Reads Resources/&lt;path&gt;.txt from disk and throws if the file is missing, unlike
		/// Unity, which returns null when no asset is found.
		/// </summary>
		public static TextAsset Load (string path) {
			TextAsset asset = new TextAsset();
			asset.text = System.IO.File.ReadAllText(AppContext.BaseDirectory + "Resources/" + path + ".txt");
			return asset;
		}
	}

	public static class PlayerPrefs {
		private static Dictionary<string, string> values = new Dictionary<string, string>();

		public static bool HasKey (string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteKey (string key) {
			values.Remove(key);
		}

		public static void DeleteAll () {
			values.Clear();
		}

		public static string GetString (string key, string defaultValue) {
			return values.ContainsKey(key) ? values[key] : defaultValue;
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}
	}
}
