using UnityEngine;

/// <summary>
/// Plays a sound effect by clip name from any script, through the scene's one player.
/// </summary>
public class GlobalAudioPlayer : MonoBehaviour
{
	public AudioClip[] sfx;
	public AudioSource audioSource;

	static GlobalAudioPlayer instance;

	void Awake()
	{
		instance = this;
	}

	public static void PlaySFX(string name)
	{
		foreach (AudioClip clip in instance.sfx)
		{
			if (clip.name == name)
			{
				instance.audioSource.PlayOneShot(clip);
			}
		}
	}
}
