/*
 * Debug window. Open syncs the debug-info checkbox and shows the SE and BGM sliders only when a
 * SoundManager exists, filling them with the current rates. Handlers toggle the FPS display window
 * together with the DebugInfo option, write slider values back to the SoundManager, request
 * leaving the room, load a graphics scene in landscape orientation, and open the leaderboards or
 * achievements.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

public class DebugMenu : WindowBase
{
	[SerializeField]
	private UICheckbox displayDebugInfo;
	[SerializeField]
	private UISlider seVolumeSlider;
	[SerializeField]
	private UILabel seVolumeLabel;
	[SerializeField]
	private UISlider bgmVolumeSlider;
	[SerializeField]
	private UILabel bgmVolumeLabel;


	void Start()
	{
	}

	void Update()
	{
	}

	void OnDestroy()
	{
	}

	public override void Open()
	{
		base.Open();
		displayDebugInfo.isChecked = DebugManager.IsMenuActive(DebugManager.OptionTypes.DebugInfo);

		var sound = MonoInstance<SoundManager>.GetInstance();
		seVolumeSlider.gameObject.SetActive( sound != null );
		bgmVolumeSlider.gameObject.SetActive( sound != null );
		if( sound != null )
		{
			seVolumeSlider.sliderValue  = sound.SeVolumeRate;
			bgmVolumeSlider.sliderValue = sound.VolumeRate;

			// {0:f3} formats to three decimals, e.g. a rate of 0.5 shows as 0.500.
			seVolumeLabel.text      =  string.Format( "{0:f3}", sound.SeVolumeRate );
			bgmVolumeLabel.text     =  string.Format( "{0:f3}", sound.VolumeRate );
		}
	}
	
	public override void Close()
	{
		base.Close();
	}

	void OnActivate_DisplayFps( bool isActive )
	{
		DebugManager.ShowUI(DebugManager.OptionTypes.DebugInfo, isActive);

		if (isActive) 
		{
			WindowManager.CreateAndOpen( Window.WindowIndex.FPSDisplay );
		}
		else
		{
			WindowManager.Close( Window.WindowIndex.FPSDisplay );
		}
	}

	private void Btn_ExitRoom(GameObject gameobject)
	{
		UserInfoModel.Get().RequestExitRoom(null);
	}

	void Btn_Viewer(GameObject gameobject)
	{
		Application.LoadLevel("_GraphicScene");
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	private void Btn_Close(GameObject gameobject)
	{
		Close();
	}

	/// <summary>
	/// Expects a SoundManager instance; Open activates the sliders only when one exists.
	/// </summary>
	private void OnSeChange( float v )
	{
		var sound				= MonoInstance<SoundManager>.GetInstance();
		sound.SeVolumeRate		= v; 
		seVolumeLabel.text		=  string.Format( "{0:f3}", v );
	}

	private void OnBgmChange( float v )
	{
		var sound				= MonoInstance<SoundManager>.GetInstance();
		sound.VolumeRate		= v; 
		bgmVolumeLabel.text		=  string.Format( "{0:f3}", v );
	}


	private void Btn_Leaderboards(GameObject gameobject)
	{
		GooglePlayGamesService.GooglePlayGames.getInstance().ShowLeaderboards();
	}

	private void Btn_Achievements(GameObject gameobject)
	{
		GooglePlayGamesService.GooglePlayGames.getInstance().ShowAchievements();
	}
}
