// Stand-in for the Unity engine's built-in components and assets (not Unity itself): nothing is
// drawn or heard; what would be is kept readable.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component { }

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1;
	}

	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();
		/// <summary>The state last played.</summary>
		public string state;
		public void SetTrigger(string name) { triggers.Add(name); }
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool loop { get; set; }
		public float time { get; set; }
		public float minDistance { get; set; } = 1;
		public float dopplerLevel { get; set; } = 1;
		public bool isPlaying { get; private set; }
		/// <summary>How many times Play started the clip from its beginning.</summary>
		public int plays { get; private set; }
		/// <summary>Every clip played with PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; plays++; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }
	}

	public class AudioClip : Object
	{
		public float length { get; }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class Sprite : Object { }

	public class Texture2D : Object { }
}
