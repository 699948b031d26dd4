// Stand-in for UnityEngine.AudioClip and AudioSource (Unity can't be had here): there is no sound
// device, so a source writes what it plays to the log.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1.0f;
		public bool loop { get; set; }

		public void Play()
		{
			Debug.Log(string.Format("[SE] {0} plays {1} (volume {2:0.##}{3})", name, clip.name, volume, loop ? ", loop" : string.Empty));
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log(string.Format("[SE] {0} plays {1} (volume {2:0.##})", name, clip.name, volume * volumeScale));
		}
	}
}
