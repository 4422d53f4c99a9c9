/*
 * Plays one-shot sounds through a static entry point, with clips indexed by the values of the
 * AudioClip enum.
 */
using UnityEngine;

namespace BE
{
	public class BEAudioManager : MonoBehaviour
	{
		public enum AudioClip { Show }

		static BEAudioManager instance;
		public UnityEngine.AudioClip[] clips;

		void Awake () { instance = this; }

		public static void SoundPlay (int id) { instance.GetComponent<AudioSource> ().PlayOneShot (instance.clips[id]); }
	}
}
