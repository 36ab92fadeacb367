using System;
using UnityEngine;

/// <summary>
/// One pooled sound effect object of SoundManager. It is busy while its object is active: a
/// one-shot frees itself when the sound ends, a loop when the object it follows is gone or it has
/// faded out. SoundManager deletes it once DeleteTime has passed.
/// </summary>
public class SEController : MonoBehaviour
{
	// how long an effect stays pooled after it last played, unless UpdateDeleteTime says otherwise
	private static readonly TimeSpan KeepTime = new TimeSpan(0, 1, 0);
	private const float FadeOutSeconds = 0.5f;

	private AudioSource audioSource;
	private GameObject linkObject;
	private float fadeSpeed;

	/// <summary>After this the pooled effect may be deleted.</summary>
	public DateTime DeleteTime { get; private set; }

	/// <summary>First play of a new effect: takes its audio source.</summary>
	public void OneShot(AudioSource audio, float volume, float pitch, Vector3 point)
	{
		audioSource = audio;
		OneShot(volume, pitch, point);
	}

	public void OneShot(float volume, float pitch, Vector3 point)
	{
		linkObject = null;
		transform.position = point;
		Play(volume, pitch, false);
	}

	/// <summary>First loop of a new effect: takes its audio source.</summary>
	public void Loop(AudioSource audio, GameObject link, float volume, float pitch)
	{
		audioSource = audio;
		Loop(link, volume, pitch);
	}

	/// <summary>Loops the sound at the linked object for as long as it exists.</summary>
	public void Loop(GameObject link, float volume, float pitch)
	{
		linkObject = link;
		transform.position = link.transform.position;
		Play(volume, pitch, true);
	}

	/// <summary>Lowers the volume to silence, then stops.</summary>
	public void FadeOut()
	{
		if (audioSource != null)
		{
			fadeSpeed = audioSource.volume / FadeOutSeconds;
		}
	}

	/// <summary>Keeps the effect pooled for the given time from now.</summary>
	public void UpdateDeleteTime(int hours, int minutes, int seconds)
	{
		DeleteTime = DateTime.Now.Add(new TimeSpan(hours, minutes, seconds));
	}

	public void DeleteThisObject()
	{
		Destroy(gameObject);
	}

	private void Play(float volume, float pitch, bool loop)
	{
		gameObject.SetActive(true);
		fadeSpeed = 0f;
		DeleteTime = DateTime.Now.Add(KeepTime);
		if (audioSource == null)
		{
			return;
		}
		audioSource.volume = volume;
		audioSource.pitch = pitch;
		audioSource.loop = loop;
		audioSource.Play();
	}

	private void Update()
	{
		if (linkObject != null)
		{
			transform.position = linkObject.transform.position;
		}
		if (audioSource != null && fadeSpeed > 0f)
		{
			audioSource.volume = Mathf.Max(0f, audioSource.volume - fadeSpeed * Time.deltaTime);
			if (audioSource.volume <= 0f)
			{
				Stop();
				return;
			}
		}
		bool linkGone = audioSource != null && audioSource.loop && linkObject == null;
		if (audioSource == null || !audioSource.isPlaying || linkGone)
		{
			Stop();
		}
	}

	private void Stop()
	{
		if (audioSource != null)
		{
			audioSource.Stop();
		}
		fadeSpeed = 0f;
		linkObject = null;
		gameObject.SetActive(false);
	}
}
