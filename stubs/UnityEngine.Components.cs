// Stand-in for the Unity engine's built-in components (UnityEngine), which cannot run on this
// machine: plain physics, animation by clip name, and sound written to the engine's log.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RigidbodyConstraints
	{
		FreezeAll = 126,
	}

	/// <summary>Each frame the engine moves a body by its velocity unless it is frozen; there is no gravity.</summary>
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		internal Vector3 velocity;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void MovePosition (Vector3 position) { this.position = position; }

		public void AddForce (Vector3 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
	}

	public class BoxCollider : Component
	{
	}

	public class CharacterController : Component
	{
		public void Move (Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class AnimationClip : Object
	{
	}

	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		internal bool playing;
	}

	/// <summary>Clips by name; playing one stops the others on its layer.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name)) {
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		public void Play (string animation) {
			AnimationState played = this[animation];
			foreach (AnimationState state in states.Values) {
				state.playing &= state.layer != played.layer;
			}
			played.playing = true;
		}

		public void Stop (string name) { this[name].playing = false; }

		public bool IsPlaying (string name) { return this[name].playing; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip) { PlayOneShot(clip, 1f); }

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			if (enabled) {
				Engine.Log.Add("sound " + clip.name);
			}
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
