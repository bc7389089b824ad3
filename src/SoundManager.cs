/*
 * Plays the clips set in the scene on an AudioSource of its own: PlaySound picks the clip, its
 * looping and volume; StopSound pauses it and ResumeSound resumes it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioClip[] clips;
	protected AudioSource source;

	void Awake()
	{
		source = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySound(int index, bool loop, float volume)
	{
		source.clip = clips[index];
		source.loop = loop;
		source.volume = volume;
		source.Play();
	}

	public void StopSound()
	{
		source.Pause();
	}

	public void ResumeSound()
	{
		source.Play();
	}
}
