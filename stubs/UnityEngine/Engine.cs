// Stand-in for the Unity engine, not the engine: time, input, prefs, levels, log, sound, light, animation and GUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time => (float)Host.time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed in this stub, whereas Unity reports the actual screen or window.
		/// </summary>
		public static int width = 1920;
		public static int height = 1080;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Host.Keys.Contains(key);
	}

	// Held in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : string.Empty;
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetString(string key, string value) => values[key] = value;
		public static void SetInt(string key, int value) => values[key] = value;
		/// <summary>
		/// Writes nothing in this stub, whereas Unity's Save writes the prefs to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Scenes are not held: loading one empties the scene.</summary>
		public static void LoadLevel(int index)
		{
			Host.Clear();
			loadedLevel = index;
			Debug.Log("Loaded level " + index);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Log(Convert.ToString(message));
		public static void DrawLine(Vector3 start, Vector3 end, Color color) => Log("DrawLine " + start + " " + end);
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) => Log("DrawRay " + start + " " + dir);
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>What the source has played, in order.</summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void Play() => played.Add(clip);
		public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class MeshRenderer : Behaviour { }

	public enum WrapMode
	{
		Default,
		Once,
		Loop
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly HashSet<string> playing = new HashSet<string>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();

		public void Play(string name)
		{
			// Stops every other clip whatever its layer, whereas Unity's Play by default stops
			// only clips in the same layer.
			playing.Clear();
			playing.Add(name);
		}

		public void Stop(string name) => playing.Remove(name);
		public bool IsPlaying(string name) => playing.Contains(name);
	}

	public class Texture : Object { }

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) => Host.Drawn.Add((position, image));
		public static bool Button(Rect position, string text, GUIStyle style) => Host.Click is Vector2 p && position.Contains(p);
	}
}
