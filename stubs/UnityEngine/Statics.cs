// Stand-in for the Unity 4 engine (UnityEngine), which does not run here: time, input, screen,
// scene loading, resources, saved preferences and the small static services the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape, Z }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;

		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
		}
	}

	/// <summary>
	/// The host sets each frame's input through Host.
	/// </summary>
	public static class Input
	{
		internal static bool[] down = new bool[3], up = new bool[3];
		internal static readonly List<KeyCode> keys = new List<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static bool multiTouchEnabled;

		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	/// <summary>
	/// Loads take effect at the start of the next frame, run by Host.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate = -1;

		public static void LoadLevel(int index) { Host.QueueLoad(index, false); }
		public static void LoadLevel(string name) { Host.QueueLoad(Host.SceneIndex(name), false); }
		public static void LoadLevelAdditive(int index) { Host.QueueLoad(index, true); }
		public static void LoadLevelAdditive(string name) { Host.QueueLoad(Host.SceneIndex(name), true); }

		public static float GetStreamProgressForLevel(int index) { return Host.HasScene(index) ? 1f : 0f; }

		public static void Quit() { Host.quitRequested = true; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// A prefab the host registered under the path, or a blank asset of the type asked for
		/// when a placeholder file of that name lies under Resources next to the program.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			GameObject prefab;
			if (Host.prefabs.TryGetValue(path, out prefab))
			{
				return type == typeof(Transform) ? (Object)prefab.transform : prefab;
			}
			string key = path + "|" + type.Name;
			Object asset;
			if (loaded.TryGetValue(key, out asset)) return asset;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0) return null;
			if (type == typeof(AudioClip)) asset = new AudioClip();
			else if (type == typeof(Texture) || type == typeof(Texture2D)) asset = new Texture2D();
			else return null;
			asset.name = Path.GetFileName(path);
			loaded[key] = asset;
			return asset;
		}

		internal static void Clear() { loaded.Clear(); }
	}

	/// <summary>
	/// Kept in memory for the host's run.
	/// </summary>
	public class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class QualitySettings
	{
		static int level = 3;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// Editor drawing: nothing is drawn here.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
