/*
 * Shows frames per second measured over half-second windows, plus network ping. Between
 * BeginStatsFrame and EndStatsFrame it also gathers maximum, minimum and average rates. Update
 * counts frames and refreshes the labels when a window ends.
 */
using UnityEngine;

public class FPSDisplay : WindowBase
{
	/// <summary>
	/// A window ends on the first frame at or past the deadline, so it can run slightly longer.
	/// </summary>
	const float Interval = 0.5f; 

	// 子供関連
	[SerializeField]
	private UILabel		fpsLabel;

	[SerializeField]
	private UILabel		fpsStatsLabel;

	[SerializeField]
	private UILabel		pingLabel;

	// データ関連
	private float prevUpdateTime;
	private float nextUpdateTime;
	private int frameCount;

	private int totalFrameCount;
	float beginStatsTime;
	float endStatsTime;
	float maxFps;
	float minFps;

	private bool enableFrameStats;

	private float AverageFps
	{
		get
		{
			// Average over the whole stats span, e.g. 300 frames over 5 s gives 60. It stays 0
			// until a frame arrives after BeginStatsFrame.
			if ( endStatsTime > beginStatsTime )
				return totalFrameCount / ( endStatsTime - beginStatsTime );
			
			return 0.0f;
		}
	}

	// Use this for initialization
	void Start () 
	{
		prevUpdateTime = Time.realtimeSinceStartup;
		nextUpdateTime = prevUpdateTime;

		frameCount = 0;
	}

	public override void Open()
	{
		base.Open();
	}
	
	// Update is called once per frame
	void Update () 
	{
		frameCount++;
		float time = Time.realtimeSinceStartup;

		// 集計
		if ( enableFrameStats )
		{
			totalFrameCount++;
			endStatsTime = time;
		}

		//-----------------------------------------------------
		// FPS取得
		if (time >= nextUpdateTime)	
		{
			float fpsInterval = time - prevUpdateTime;

			// For example, 31 frames in 0.52 s gives about 59.6.
			float fps = (float)frameCount / fpsInterval;

			// 集計
			if (enableFrameStats)
			{
				// Maximum and minimum are taken over window rates, not single frames.
				maxFps = Mathf.Max( fps, maxFps );
				minFps = Mathf.Min( fps, minFps );	
			}

			// FPS反映
			if( fpsLabel != null )
				fpsLabel.text = "FPS:" + fps.ToString("F");

			if( fpsStatsLabel != null )
			{
				fpsStatsLabel.text = "Max:" + maxFps.ToString("F") +
					" Min:"+ minFps.ToString("F")+
					" Avg:" + AverageFps.ToString( "F" );
				fpsStatsLabel.color = enableFrameStats ? Color.green : Color.white;
			}

			//-----------------------------------------------------
			UpdatePingTime();

			//-----------------------------------------------------
			frameCount = 0;
			prevUpdateTime = time;
			nextUpdateTime = time + Interval;
		}
	}

	//------------------------------------------------------------
	private void UpdatePingTime()
	{
		if ( NetworkManager.GetInstance() == null )
			return;

		// Converts seconds to whole milliseconds by truncation, e.g. 0.0456 gives 45.
		int pingTime = (int)( NetworkManager.GetInstance().ServerTime.PingPongTime * 1000.0f );
	
		// ping反映
		pingLabel.text = "Ping(ms):" + pingTime;
		if( NetworkManager.GetInstance().IsConnect == true )
		{
			pingLabel.color = Color.green;
		}
		else
		{
			pingLabel.color = Color.red;
		}		
	}

	public void BeginStatsFrame()
	{
		totalFrameCount = 0;
		beginStatsTime = Time.realtimeSinceStartup;
		maxFps = 0.0f;
		// 99.99 lets the first lower window rate replace it; a rate above it never registers as
		// the minimum.
		minFps = 99.99f;

		enableFrameStats = true;
	}

	public void EndStatsFrame()
	{
		enableFrameStats = false;
	}
}
