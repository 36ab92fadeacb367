using System;
using UnityEngine;

/// <summary>
/// The music SoundManager plays: one BGM object under the BGM root with its AudioSource. LoadBGM
/// loads it and hands it on only while the request still stands (canUse).
/// </summary>
public class BGMController : MonoBehaviour
{
	// no caller gives the fade length: one second (guessed)
	private const float FadeSeconds = 1.0f;

	private AudioSource source;
	private float volume;
	private float fadeSpeed;
	private bool destroyAfterFade;

	public int bgmId { get; private set; }

	public float Volume
	{
		get { return volume; }
		set
		{
			volume = value;
			if (source != null && fadeSpeed == 0f) { source.volume = value; }
		}
	}

	/// <summary>
	/// Loads BGM id under root. canUse is asked once the prefab is there; false drops the load.
	/// onLoaded gets the controller, or null when the music is not found.
	/// </summary>
	public static void LoadBGM(int id, GameObject root, Func<bool> canUse, Action<BGMController> onLoaded)
	{
		GameObject resource = Resources.Load(string.Format("Sound/BGM/BGM_{0:d5}", id)) as GameObject;
		if (!canUse()) { return; }
		if (resource == null)
		{
			Logger.Debug("not found bgm : " + id);
			onLoaded(null);
			return;
		}
		GameObject bgmObject = GameObject.Instantiate(resource) as GameObject;
		bgmObject.name = "BGM_" + id;
		bgmObject.transform.parent = root.transform;
		BGMController controller = bgmObject.GetComponent<BGMController>();
		if (controller == null) { controller = bgmObject.AddComponent<BGMController>(); }
		controller.bgmId = id;
		controller.source = bgmObject.GetComponent<AudioSource>();
		onLoaded(controller);
	}

	public void Play()
	{
		fadeSpeed = 0f;
		if (source == null) { return; }
		source.volume = volume;
		source.loop = true;
		source.Play();
	}

	/// <summary>Starts from silence and rises to Volume.</summary>
	public void FadeIn()
	{
		Play();
		if (source == null) { return; }
		source.volume = 0f;
		fadeSpeed = volume / FadeSeconds;
	}

	/// <summary>Lowers to silence, then stops; destroys the object afterwards when asked.</summary>
	public void FadeOut(bool destroy)
	{
		destroyAfterFade = destroy;
		if (source == null || !source.isPlaying || source.volume <= 0f)
		{
			Stop();
			if (destroy) { DestroyBGM(); }
			return;
		}
		fadeSpeed = -source.volume / FadeSeconds;
	}

	public void Stop()
	{
		fadeSpeed = 0f;
		if (source != null) { source.Stop(); }
	}

	public void DestroyBGM()
	{
		Destroy(gameObject);
	}

	public bool IsPlaying()
	{
		return source != null && source.isPlaying;
	}

	private void Update()
	{
		if (source == null || fadeSpeed == 0f) { return; }
		source.volume = Mathf.Clamp(source.volume + fadeSpeed * Time.deltaTime, 0f, volume);
		if (fadeSpeed > 0f && source.volume >= volume)
		{
			fadeSpeed = 0f;
		}
		else if (fadeSpeed < 0f && source.volume <= 0f)
		{
			Stop();
			if (destroyAfterFade) { DestroyBGM(); }
		}
	}
}
