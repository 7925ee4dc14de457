// Stand-in for the Unity engine's static services (not Unity itself): saved values, the log,
// application and quality settings, the screen, the cursor and the script attributes.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>Saved values, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		/// <summary>A missing key reads 0.</summary>
		public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static readonly List<string> logs = new List<string>();
		public static void Log(object message) { logs.Add(message == null ? "Null" : message.ToString()); }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }
		public static int targetFrameRate { get; set; } = -1;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
		public static int antiAliasing { get; set; } = 2;
		public static int shadowCascades { get; set; } = 2;
		public static float shadowDistance { get; set; } = 150;
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum CursorMode { Auto, ForceSoftware }

	public static class Cursor
	{
		/// <summary>The cursor shown now; null is the system's.</summary>
		public static Texture2D texture { get; internal set; }
		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { Cursor.texture = texture; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	/// <summary>AddComponent adds the required component first.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
}
