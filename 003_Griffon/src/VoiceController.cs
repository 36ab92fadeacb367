/*
 * Controls one voice's AudioSource: Play activates the object and starts the clip, and the object
 * deactivates itself when playback ends or Stop is called.
 */
using UnityEngine;
using System.Collections;

public class VoiceController : GriffonBehaviour {

	public AudioSource Source{ get; private set; }
	public int VoiceID{ get; private set; }

	public void Setup( int id )
	{
		VoiceID = id;
		Source = this.GetComponent<AudioSource>();
	}

	public bool Play( float volume )
	{
		gameObject.SetActive( true );
		this.Source.volume = volume;
		this.Source.Play();

		StartCoroutine( MonitorVoice() );

		return true;
	}

	public bool Stop()
	{
		this.Source.Stop();
		gameObject.SetActive( false );
		return true;
	}

	public bool IsPlaying()
	{
		return Source.isPlaying;
	}

	public void Delete()
	{
		GameObject.Destroy( gameObject );
	}

	/// <summary>
	/// Waits one frame before polling isPlaying, then deactivates the object once playback ends.
	/// </summary>
	IEnumerator MonitorVoice()
	{
		yield return null;

		while( Source.isPlaying )
		{
			yield return null;
		}

		gameObject.SetActive( false );
	}
}
