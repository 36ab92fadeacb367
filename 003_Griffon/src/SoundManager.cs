/*
 * Central audio component for background music, sound effects and voices, reached mostly through
 * static wrappers that first check the registered instance still exists. Background music keeps
 * one current BGMController; PlayBGMID records the latest request so load callbacks can reject
 * stale results. One-shot sound effects are queued per id and flushed each Update, while direct
 * and looping effects play at once. Effect controllers are pooled per id, reused once inactive,
 * and trimmed about every ten seconds by their DeleteTime. Voices live in VoicePlayList as
 * PlayVoiceInfo entries, which are reused when stopped and purged by a coroutine started in Start.
 * Mute and the per-category rates scale volumes when playback is requested.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Game;
using Game.Stage;
using Game.NewResources;

public class SoundManager : MonoInstance<SoundManager> {
	const int SeSufferNum = 2; //SEが重複して鳴る数
	public const int INVALID_SOUND_ID = 0;

	/// <summary>
	/// One queued one-shot; volume is already the final value from GetCalculatedSeVolume.
	/// </summary>
	class SoundParam
	{
		public Vector3 point;
		public float volume;
		public float pitch;
		public bool enableListener;
	}
	
	/// <summary>
	/// All one-shot requests for one SE id queued during the current frame, flushed by UpdateSE.
	/// </summary>
	class SEStack
	{
		public int id;
		public List<SoundParam> list = new List<SoundParam>();
	}

	/// <summary>
	/// Tracks one voice request through loading and playback; Ctrl stays null until the prefab is
	/// instantiated, so until then the stop state is kept in LoadCancel.
	/// </summary>
	class PlayVoiceInfo
	{
		Game.NewResources.ResourcesManager.LoadNotification loadNotification = new Game.NewResources.ResourcesManager.LoadNotification();
		public Game.NewResources.ResourcesManager.LoadNotification LoadInfo{ get { return loadNotification; } }
		public int VoiceID { get; set; }
		public float Volume{ get; set; }
		public VoiceController Ctrl{ get; set; }

		bool LoadCancel{ get; set; }

		public bool IsLoading{ get{ return Ctrl == null; }}

		/// <summary>
		/// Once loaded, stopped means the controller's object is inactive; while loading it is the
		/// cancel flag. Setting false replays at Volume and setting true stops, and the flag is
		/// recorded either way so a load that finishes later can see the cancel.
		/// </summary>
		public bool Stop
		{ 
			get
			{ 
				if(Ctrl != null)
				{
					return !Ctrl.gameObject.activeSelf;
				}
				return LoadCancel;
			}
			set
			{ 
				if(Ctrl != null)
				{
					if( !value )
					{
						Ctrl.Play( Volume );
					}
					else
					{	
						Ctrl.Stop();
					}
				}

				LoadCancel = value;
			}
		}

		/// <summary>
		/// Does nothing while the voice is still loading.
		/// </summary>
		public void Play()
		{
			if(Ctrl != null)
			{
				Ctrl.Play( Volume );
			}
		}

		/// <summary>
		/// Destroys the voice object and clears Ctrl, after which IsLoading reads true again.
		/// </summary>
		public void Delete()
		{
			if(Ctrl != null)
			{
				Ctrl.Delete();
				Ctrl = null;
			}
		}
	}

	private float volumeRate = 0.5f;
	private float seVolumeRate = 0.5f;
	private float voiceVolumeRate = 1;
	/// <summary>
	/// Effective BGM rate, 0 while muted; setting it pushes the rate to the current BGM at once.
	/// </summary>
	public float VolumeRate 
	{ 
		get
		{
			if(IsMute)
			{
				return 0;
			}
			return volumeRate;
		}
		set{ volumeRate = value; UpdateBGMVolume(); }
	}

	/// <summary>
	/// Stored BGM rate, unaffected by mute.
	/// </summary>
	public float SettingVolumeRate
	{ 
		get
		{ 
			return volumeRate;
		}
	}

	private void UpdateBGMVolume()
	{
		if(playBGM != null)
		{
			playBGM.Volume = VolumeRate;
		}
	}

	//BGM再生

	private BGMController playBGM;
	/// <summary>
	/// Latest requested BGM id, set before loading finishes, so it can differ from the playing
	/// controller's bgmId while a load is pending.
	/// </summary>
	public int PlayBGMID{ get; private set; }
	
	/// <summary>
	/// A same-id request is ignored only while a controller exists; PlayBGMID is updated before the
	/// current track stops so the load callbacks can detect a newer request.
	/// </summary>
	public void _PlayBGM( int id, float volume, bool isfade )
	{
		if(playBGM != null && PlayBGMID == id)
		{
			return;
		}
		PlayBGMID = id;

		_StopBGM(isfade);
		BGMController.LoadBGM(id, BgmRoot,
			() =>
			{
				// Rejects a stale load, because a later request changed PlayBGMID in the meantime.
				if(PlayBGMID != id)
				{
					return false;
				}

				// A controller for this id is already current, so nothing new is needed; any other
				// current track is stopped first.
				if(playBGM != null)
				{
					if(playBGM.bgmId == id)
					{
						return false;
					}
					_StopBGM(isfade);
				}
				return true;
			},
			(controller) => 
			{
				playBGM = controller;
				if(playBGM == null)
				{
					return;
				}

				// Example: volume 0.8 with VolumeRate 0.5 gives 0.4, and 0 while muted.
				playBGM.Volume = volume * VolumeRate;
				if(isfade)
				{
					playBGM.FadeIn();
				}
				else
				{
					playBGM.Play();
				}
			}
		);
	}

	/// <summary>
	/// The fade path hands the controller FadeOut(true), and the immediate path stops and destroys
	/// it. Either way the reference is dropped at once, so _IsPlayingBGM reports false right after.
	/// </summary>
	public void _StopBGM( bool isfade )
	{
		if(playBGM == null){ return; }
		if(isfade == true)
		{
			playBGM.FadeOut(true);
		}
		else
		{
			playBGM.Stop();
			playBGM.DestroyBGM();
		}
		playBGM = null;
	}

	public bool _IsPlayingBGM()
	{
		if(playBGM == null){ return false; }
		return playBGM.IsPlaying();
	}

	/// <summary>
	/// Stopping first leaves playBGM null, so the same-id guard in _PlayBGM passes and the new
	/// track fades in.
	/// </summary>
	public void _CrossFadeBGM( int id, float volume )
	{
		if(playBGM != null && PlayBGMID == id)
		{
			return;
		}

		_StopBGM(true);
		_PlayBGM(id, volume, true);
	}
	
	public static void AttachSE2DListener( GameObject obj )
	{
		// Unity's bool conversion checks that the registered instance still exists; the static
		// wrappers below use the same guard.
		if (GetInstance()){
			GetInstance().Listener.AttachObject = obj;
		}
	}
	
	public static void ResetSE2DListenerPosition()
	{
		if (GetInstance()){
			GetInstance().Listener.ResetPosition();
		}
	}
	
	public static void SetListenerTemporarilyDisabled( bool disable )
	{
		if (GetInstance()){
			GetInstance().ListenerTemporarilyDisabled = disable;
		}
	}
	
	public static void PlayBGM(Sound.BGM bgm , bool isfade)
	{
		PlayBGM((int)bgm, isfade);
	}
	public static void PlayBGM(int id , bool isfade)
	{
		// Exceptions thrown while starting playback are logged with the id instead of propagating.
		try{
			PlayBGM(id, 1.0f, isfade);
		}
		catch{
			Logger.Error( "Invalid BGM " + id );
		}
	}
	public static void PlayBGM(int id, float volume , bool isfade)
	{
		if (GetInstance()){
			GetInstance()._PlayBGM(id , volume , isfade);
		}
	}
	
	public static void StopBGM(bool isfade)
	{
		if (GetInstance()){
			GetInstance()._StopBGM(isfade);
		}
	}
	
	public static void CrossFadeBGM(Sound.BGM bgm)
	{
		CrossFadeBGM((int)bgm);
	}
	public static void CrossFadeBGM(int id)
	{
		try
		{
			CrossFadeBGM(id, 1.0f);
		}
		catch
		{
			Logger.Error( "Invalid BGM " + id );
		}
	}
	public static void CrossFadeBGM(int id, float volume)
	{
		if (GetInstance()){
			GetInstance()._CrossFadeBGM(id, volume);
		}
	}
	
	public static void PlayStateBGM( int stageID )
	{
		// Looks up the quest's bgmID; 0 means no music, so the current track fades out instead.
		if( Game.Manager.ManagerBase<Game.Stage.StageManager>.GetInstance() == null ){ return; }
		QuestData data = Game.Manager.ManagerBase<Game.Stage.StageManager>.GetInstance().GetQuestData( stageID );
		int bgmID = (int)data.bgmID;

		SoundManager soundManager = SoundManager.GetInstance();
		if( soundManager == null ){ return; }
		
		Logger.Debug("play battlte bgm : " + bgmID);
		if( bgmID != 0 ){
			soundManager._CrossFadeBGM(bgmID, 1.0f);
		}
		else
		{
			soundManager._StopBGM(true);	
		}
	}

	// モノ立ち位置リスナ
	public bool ListenerTemporarilyDisabled{ get; set; }
	private SE2DListener listener;
	/// <summary>
	/// Created on first access as a child GameObject named after the component type, so it is
	/// non-null once read.
	/// </summary>
	public SE2DListener Listener{
		get{
			if( listener == null ){
				GameObject obj = new GameObject();
				obj.transform.parent = this.transform;
				obj.name = typeof(SE2DListener).FullName;
				listener = obj.AddComponent<SE2DListener>();
			}
			return listener;
		}
	}

	/// <summary>
	/// Per-frame queue of one-shot requests, one SEStack per id.
	/// </summary>
	private List<SEStack> seStacker = new List<SEStack>();

	/// <summary>
	/// Seconds between cache trims in AdjustmentCache.
	/// </summary>
	private int SeCacheAdjustmentTime = 10;

	/// <summary>
	/// Instantiated SE controllers per SE id; a controller whose object is inactive is free for
	/// reuse.
	/// </summary>
	private SortedList<int, List<SEController>> SeCacheList = new SortedList<int, List<SEController>>();
	
	/// <summary>
	/// Creates and stores an empty list on the first lookup of an id, so callers always get a list
	/// they can add to.
	/// </summary>
	List<SEController> GetSeCache( int id )
	{
		List<SEController> cache = null;
		if (!SeCacheList.TryGetValue(id, out cache))
		{
			cache = new List<SEController>();
			SeCacheList.Add( id, cache );
		}
		return cache;
	}
	
	/// <summary>
	/// Returns the last controller in list order whose object is inactive in the hierarchy, or null
	/// when every one is active.
	/// </summary>
	SEController GetAvailableCache( List<SEController> chehe )
	{
		SEController res = null;
		
		foreach(SEController obj in chehe)
		{
			if(!obj.gameObject.IsActiveInHierarchy())
			{
				res = obj;
			}
		}

		return res;
	}

	/// <summary>
	/// Destroys every pooled controller but keeps the per-id lists.
	/// </summary>
	public void ClearSeCache()
	{
		foreach( var pair in SeCacheList )
		{
			foreach( SEController obj in pair.Value )
			{
				obj.DeleteThisObject();
			}
			pair.Value.Clear();
		}
	}
	
	DateTime timeCanBeAdjustmentCache = DateTime.MinValue;
	/// <summary>
	/// Runs at most once per SeCacheAdjustmentTime seconds: the first call passes because the stamp
	/// starts at DateTime.MinValue, and a call at time t blocks trimming until t plus 10 seconds.
	/// It removes and destroys controllers whose DeleteTime has passed.
	/// </summary>
	private void AdjustmentCache()
	{
		DateTime now = DateTime.Now;
		if(timeCanBeAdjustmentCache > now)
		{
			return;
		}
		timeCanBeAdjustmentCache = now;
		timeCanBeAdjustmentCache = timeCanBeAdjustmentCache.Add(new TimeSpan(0, 0, SeCacheAdjustmentTime));

		foreach( var pair in SeCacheList )
		{
			pair.Value.RemoveAll( (SEController obj) =>
			{
				if(obj.DeleteTime <= now)
				{
					obj.DeleteThisObject();
					return true;
				}
				return false;
			});
		}
	}
	public static void ClearCache()
	{
		SoundManager sound = SoundManager.GetInstance();
		if( sound != null )
		{
			sound.ClearSeCache();
		}
	}
	
	/// <summary>
	/// Packs an id and a prefab variant into one SE id, e.g. id 12 with prefab_value 3 gives 123.
	/// </summary>
	public static int SEID(int id, int prefab_value)
	{
		return id * 10 + prefab_value;
	}
	
	/// <summary>
	/// Effective SE rate, 0 while muted.
	/// </summary>
	public float SeVolumeRate 
	{ 
		get
		{
			if(IsMute)
			{
				return 0;
			}
			return seVolumeRate;
		}
		set{ seVolumeRate = value; }
	}
	
	public float SettingSeVolumeRate
	{ 
		get
		{ 
			return seVolumeRate;
		}
	}

	/// <summary>
	/// SE playback is refused while the effective SE rate is below this.
	/// </summary>
	private const float MinMasterVolumeLimit = 0.01f;//この音量以下の再生を禁止する
	private const float MinSeVolumeLimit = 0.005f;//この音量以下の再生を禁止する
	private const float MinVoiceVolumeLimit = 0.005f;

	/// <summary>
	/// Called every frame. While muted or too quiet it returns before clearing, so queued requests
	/// wait for a frame where playback is allowed, and cache trimming is skipped too.
	/// </summary>
	void UpdateSE()
	{
		bool update_cache = false;

		if(Listener == null)
		{
			return;
		}

		if(this.IsMute ||
		   SeVolumeRate < MinMasterVolumeLimit)
		{
			return;
		}

		foreach(SEStack iter in seStacker)
		{
			update_cache = true;

			this.PlaySeFromStack( iter );
		}

		// The queue is cleared after the loop, not inside it, because removing from a list during
		// foreach throws.
		if(update_cache)
		{
			seStacker.Clear();
		}

		//キャッシュ調整
		AdjustmentCache();
	}

	/// <summary>
	/// Serves each queued request from a free pooled controller where possible; the rest share one
	/// LoadNotification whose handlers each instantiate their own copy, so a single LoadSE call
	/// covers them all.
	/// </summary>
	private void PlaySeFromStack( SEStack stack )
	{
		List<SEController> chehe = GetSeCache(stack.id);
		ResourcesManager.LoadNotification load = null;

		foreach(SoundParam param in stack.list)
		{
			SEController seCtrl = GetAvailableCache( chehe );
			
			//一度読込、以前にキャッシュがあるなら使う
			if(seCtrl != null)
			{
				seCtrl.OneShot( param.volume, param.pitch, param.point );
				continue;
			}

			if(load == null)
			{
				load = new ResourcesManager.LoadNotification();
			}
			load.OnResult += (object obj) => 
			{ 
				InstantiateSe( 
				                    obj as GameObject, 
				                    chehe, 
				                    ( AudioSource audio, SEController res_ctrl ) =>
									{
										if(res_ctrl != null)
										{
											res_ctrl.OneShot( audio, param.volume, param.pitch, param.point );
										}
									}
				             ); 
			};
		}
		if(load != null)
		{
			SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadSE(stack.id, load);
		}
	}

	/// <summary>
	/// Returns the final volume, or -1 meaning do not play. Distance scaling applies only when the
	/// listener is enabled both globally and for this call. Example: volume 0.5, SeVolumeRate 0.5
	/// and distance_rate 0.04 give 0.01, which plays; distance_rate 0.01 gives 0.0025, below
	/// MinSeVolumeLimit, so -1.
	/// </summary>
	private float GetCalculatedSeVolume( float volume, bool enableListener, Vector3 point )
	{
		float distance_rate = 1f;
		if(ListenerTemporarilyDisabled == false &&
		   enableListener == true)
		{
			if(Listener.ValidPlay(point, out distance_rate) == false)
			{
				return -1;
			}
		}
		
		float applied_volume = volume * SeVolumeRate * distance_rate;
		if(applied_volume < MinSeVolumeLimit)
		{
			return -1;
		}
		
		return applied_volume;
	}

	/// <summary>
	/// Negative volume is reported as null at once. Otherwise a free pooled controller plays
	/// immediately; if there is none, the prefab is loaded when resource is null or cloned
	/// directly, and OnResult gets the new controller, or null if cloning failed.
	/// </summary>
	private void PlaySE( int id, SoundParam param, GameObject resource, List<SEController> chehe, Action<SEController> OnResult )
	{
		if(param.volume < 0)
		{
			OnResult(null);
			return;
		}

		SEController seCtrl = GetAvailableCache( chehe );
		if(seCtrl != null)
		{
			seCtrl.OneShot( param.volume, param.pitch, param.point );

			OnResult(seCtrl);
		}
		else
		{
			Action<AudioSource, SEController> OnInstantiateSe = 
			(AudioSource audio, SEController res_ctrl) => 
			{ 
				if(res_ctrl != null)
				{
					res_ctrl.OneShot( audio, param.volume, param.pitch, param.point );
				}

				OnResult(res_ctrl);
			};

			if(resource == null)
			{
				ResourcesManager.LoadNotification load = new ResourcesManager.LoadNotification();
				load.OnResult = (object obj) => { InstantiateSe( obj as GameObject, chehe, OnInstantiateSe ); };
				SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadSE(id, load);
			}
			else
			{
				InstantiateSe( resource, chehe, OnInstantiateSe );
			}
		}

	}

	/// <summary>
	/// Clones the prefab under SeRoot with the prefab's name and adds an SEController, registering
	/// it in the pool before the callback so later requests can reuse it; a missing resource or
	/// failed clone yields null for both arguments.
	/// </summary>
	private void InstantiateSe( GameObject resource, List<SEController> chehe, Action<AudioSource, SEController> OnResult )
	{
		if(resource != null)
		{
			GameObject seObject = GameObject.Instantiate(resource) as GameObject;
			if(seObject != null)
			{
				seObject.name = resource.name;
				seObject.transform.parent = this.SeRoot.transform;
				AudioSource audio = seObject.GetComponent<AudioSource>();
				
				SEController seCtrl = seObject.AddComponent<SEController>();
				chehe.Add( seCtrl );
				
				OnResult(audio, seCtrl);
				return;
			}

		}			
		
		OnResult(null, null);
	}
	
	
	/// <summary>
	/// Plays immediately instead of going through the per-frame queue, so the per-id cap does not
	/// apply.
	/// </summary>
	public void DirectSE( int id, float volume, float pitch, bool enableListener, Vector3 point, Action<SEController> OnResult )
	{
		if(Listener == null)
		{
			return;
		}
		
		if(this.IsMute ||
		   SeVolumeRate < MinMasterVolumeLimit)
		{
			return;
		}

		float at_volume = GetCalculatedSeVolume(volume, enableListener, point);
		if(at_volume < 0)
		{
			return;
		}

		List<SEController> chehe = GetSeCache(id);

		SoundParam param = new SoundParam();
		param.point = point;
		param.volume = at_volume;
		param.pitch = pitch;
		param.enableListener = enableListener;

		PlaySE( id, param, null, chehe, OnResult );
	}
	
	/// <summary>
	/// Requests rejected by the mute, rate, distance or volume checks are never queued; accepted
	/// ones wait for the next UpdateSE.
	/// </summary>
	public void RegisterOneShotSE( int id, float volume, float pitch, bool enableListener, Vector3 point, string objectName)
	{
		
		if(this.IsMute ||
		   SeVolumeRate < MinMasterVolumeLimit)
		{
			return;
		}

		float at_volume = GetCalculatedSeVolume(volume, enableListener, point);
		if(at_volume < 0)
		{
			return;
		}
	
		SoundParam param = new SoundParam();
		param.point = point;
		param.volume = at_volume;
		param.pitch = pitch;
		param.enableListener = enableListener;

		foreach(SEStack iter in seStacker)
		{
			if(iter.id == id)
			{
				// Example: with SeSufferNum 2, the first and second requests for an id in one
				// frame are kept and a third is dropped.
				if(SeSufferNum <= iter.list.Count)
				{
					return;
				}
				iter.list.Add( param );
				return;
			}
		}
		SEStack stack = new SEStack();
		stack.list.Add( param );
		stack.id = id;
		seStacker.Add( stack );
	}

	//オブジェクトに追従するループSE（足音など）の登録
	public void RegisterLoopSE(int id, float volume, float pitch, bool enableListener, GameObject linkObject, Action<SEController> OnResult )
	{
		// Volume is computed once from linkObject's position at registration.
		if(this.IsMute ||
		   SeVolumeRate < MinMasterVolumeLimit)
		{
			return;
		}
		
		float at_volume = GetCalculatedSeVolume(volume, enableListener, linkObject.transform.position);
		if(at_volume < 0)
		{
			return;
		}

		List<SEController> chehe = GetSeCache(id);

		SEController seCtrl = GetAvailableCache( chehe );
		
		if(seCtrl != null)
		{
			seCtrl.Loop( linkObject, at_volume, pitch );
			OnResult(seCtrl);
		}
		else
		{
			Action<AudioSource, SEController> OnInstantiateSe = 
			(AudioSource audio, SEController res_ctrl) => 
			{
				if(res_ctrl != null)
				{
					res_ctrl.Loop( audio, linkObject, at_volume, pitch );
				}
				OnResult(res_ctrl);
			};

			ResourcesManager.LoadNotification load = new ResourcesManager.LoadNotification();
			// If linkObject was destroyed while loading, nothing is instantiated and OnResult is
			// not called.
			load.OnResult = (object obj) => { 
				if(linkObject != null)
				{
					InstantiateSe( obj as GameObject, chehe, OnInstantiateSe ); 
				}
			};
			SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadSE(id, load);
			
		}
	}
	public static void OneShotSE(int id, float volume, float pitch, bool enableListener, Vector3 point, string objectName)
	{
		if (GetInstance()){
			GetInstance().RegisterOneShotSE(id, volume, pitch, enableListener, point, objectName);
		}
	}
	public static void OneShotSE(int id, float volume, float pitch, bool enableListener, Vector3 point)
	{
		if (GetInstance()){
			GetInstance().RegisterOneShotSE(id, volume, pitch, enableListener, point, string.Empty);
		}
	}
	/// <summary>
	/// The shorter overloads use volume 1, pitch 1, no listener scaling and the origin as position.
	/// </summary>
	public static void OneShotSE(int id, string objectName)
	{
		if (GetInstance()){
			GetInstance().RegisterOneShotSE(id, 1.0f, 1.0f, false, new Vector3(0, 0, 0), objectName);
		}
	}
	public static void OneShotSE(int id, float pitch, string objectName)
	{
		if (GetInstance()){
			GetInstance().RegisterOneShotSE(id, 1.0f, pitch, false, new Vector3(0, 0, 0), objectName);
		}
	}

	public static void LoopSE(int id, float volume, float pitch, bool enableListener, GameObject linkObject, Action<SEController> OnResult)
	{
		// The same existence check as the other wrappers, written as a null comparison.
		if (GetInstance() == null){
			return;
		}
		GetInstance().RegisterLoopSE(id, volume, pitch, enableListener, linkObject, OnResult);
	}
	/// <summary>
	/// Defaults to volume 1, pitch 1 and no listener scaling.
	/// </summary>
	public static void LoopSE(int id, GameObject linkObject, Action<SEController> OnResult)
	{
		SoundManager.LoopSE(id, 1.0f, 1.0f, false, linkObject, OnResult);
	}

	/// <summary>
	/// Effective voice rate, 0 while muted; it is read when a voice is requested, so voices already
	/// playing keep their volume.
	/// </summary>
	public float VoiceVolumeRate 
	{ 
		get
		{
			if(IsMute)
			{
				return 0;
			}
			return voiceVolumeRate;
		}
		set
		{
			voiceVolumeRate = value;
		}
	}
	public float SettingVoiceVolumeRate
	{ 
		get
		{ 
			return voiceVolumeRate;
		}
	}

	/// <summary>
	/// The rate is applied once here; a later replay through the Stop setter reuses the stored
	/// volume.
	/// </summary>
	public void PlayVoice( int id, float volume )
	{
		LoadVoice( id, volume * VoiceVolumeRate, info =>
		{
			info.Play();
		});
	}

	/// <summary>
	/// Stops only the first entry for this id that is not already stopped; an entry that is still
	/// loading is marked cancelled instead.
	/// </summary>
	public void StopVoice( int id )
	{
		PlayVoiceInfo info = VoicePlayList.Find( obj => !obj.Stop && obj.VoiceID == id );
		if(info != null)
		{
			info.Stop = true;
		}
	}

	const float VoiceListAdjustmentTime = 10f;

	/// <summary>
	/// Every 10 seconds it collects stopped entries first and only then deletes and removes them,
	/// so the list is not changed while being scanned. A cancelled entry that is still loading is
	/// removed too, and its load callback then finds it gone and discards the result.
	/// </summary>
	IEnumerator MonitorVoiceList()
	{
		PlayVoiceInfo info = null;

		List<PlayVoiceInfo> remove_list = new List<PlayVoiceInfo>();

		while(true)
		{
			yield return new WaitForSeconds(VoiceListAdjustmentTime);

			int len = VoicePlayList.Count;
			
			for(int i=0; i < len; i++)
			{
				info = VoicePlayList[i];

				if(info.Stop)
				{
					remove_list.Add( info );
				}
			}

			len = remove_list.Count;
			if(0 < len)
			{
				for(int i=0; i < len; i++)
				{
					info = remove_list[i];
					
					info.Delete();
					VoicePlayList.Remove( info );
				}
				remove_list.Clear();
			}
		}
	}

	/// <summary>
	/// Reuses a stopped entry for the same id before starting a new load, so repeated plays of one
	/// voice share one object.
	/// </summary>
	void LoadVoice( int id, float volume, Action<PlayVoiceInfo> OnResult )
	{
		//プールに止まっている音声
		PlayVoiceInfo info = VoicePlayList.Find( obj => obj.Stop && obj.VoiceID == id );
		if(info != null)
		{
			info.Volume = volume;
			if(info.IsLoading)
			{
				// Still loading: lifting the stop lets the load play it when it finishes.
				info.Stop = false;
				return;
			}
			OnResult(info);
			return;
		}
				
		info = new PlayVoiceInfo();
		info.VoiceID = id;
		info.Volume = volume;
		info.LoadInfo.OnResult = (object obj) => 
		{
			// The cancel state is read once, before instantiation changes what Stop reports.
			bool cancelled = info.Stop;
			// An entry that was cancelled and already purged by MonitorVoiceList is discarded
			// without instantiating anything.
			if(cancelled && !VoicePlayList.Contains( info ))
			{
				return;
			}
			GameObject resource = obj as GameObject;
			if(resource == null)
			{
				Logger.Debug("not found voice : " + id);
				// OnResult still runs with Ctrl null, so the Play it triggers does nothing.
				OnResult(info);
				return;
			}
			
			GameObject voiceObject = GameObject.Instantiate(resource) as GameObject;
			if(voiceObject == null)
			{
				Logger.Error("voice prefab not found : " + id);
				OnResult(info);
				return;
			}

			voiceObject.name = "Vo_" + id;
			voiceObject.transform.parent = this.VoiceRoot.transform;
			info.Ctrl = voiceObject.GetComponent<VoiceController>();
			// Setup runs only when the component had to be added.
			if(info.Ctrl == null)
			{
				info.Ctrl = voiceObject.AddComponent<VoiceController>();
				info.Ctrl.Setup( id );
			}

			// Cancelled but still listed: the object is created and then stopped, which
			// deactivates it so LoadVoice can later reuse the entry.
			if(cancelled)
			{
				info.Stop = true;
				return;
			}

			OnResult( info );

		};
		SingletonClass<Game.NewResources.ResourcesManager>.GetInstance().LoadVoice(id, info.LoadInfo);
		// Added after the load request; StopVoice, LoadVoice and MonitorVoiceList find the entry
		// here.
		VoicePlayList.Add( info );
	}

	private List<PlayVoiceInfo> VoicePlayList = new List<PlayVoiceInfo>();

	private bool _isMute;
	private GameObject bgmRoot;
	private GameObject seRoot;
	private GameObject voiceRoot;

	/// <summary>
	/// Changing mute updates the current BGM at once; SE and voice rates check IsMute each time
	/// they are read.
	/// </summary>
	public bool IsMute
	{
		get
		{
			return _isMute;
		}
		set
		{
			_isMute = value;
			UpdateBGMVolume();
		}
	}

	public bool IsSEMute
	{
		get;
		set;
	}
	
	/// <summary>
	/// BgmRoot, SeRoot and VoiceRoot are each created as a child of this object on first access and
	/// parent the spawned audio objects.
	/// </summary>
	public GameObject BgmRoot
	{
		get
		{
			if(bgmRoot == null)
			{
				bgmRoot = new GameObject();
				bgmRoot.transform.parent = this.transform;
				bgmRoot.name = "BGMRoot";
			}
			return bgmRoot;
		}
	}
	
	public GameObject SeRoot
	{
		get
		{
			if(seRoot == null)
			{
				seRoot = new GameObject();
				seRoot.transform.parent = this.transform;
				seRoot.name = "SERoot";
			}
			return seRoot;
		}
	}
	
	public GameObject VoiceRoot
	{
		get
		{
			if(voiceRoot == null)
			{
				voiceRoot = new GameObject();
				voiceRoot.transform.parent = this.transform;
				voiceRoot.name = "VoiceRoot";
			}
			return voiceRoot;
		}
	}
	
	/// <summary>
	/// Registers this component as the instance the static wrappers use.
	/// </summary>
	void Awake(){
		SetInstance(this);
	}
	
	void Start(){

		this.IsSEMute = false;
		// Starts the periodic voice purge, which lasts for this component's lifetime.
		StartCoroutine( MonitorVoiceList() );
	}
	
	void Update(){
		UpdateSE();
	}
	
	/// <summary>
	/// Only drops the pool references; unlike ClearSeCache it calls no DeleteThisObject.
	/// </summary>
	void OnDestroy(){
		this.SeCacheList.Clear();

		RemoveInstance();
	}


	/// <summary>
	/// Stops the source, destroys its whole GameObject, and nulls the caller's variable through
	/// ref.
	/// </summary>
	private void DeleteAudio( ref AudioSource audio )
	{
		if(audio != null)
		{
			audio.Stop();
			UnityEngine.Object.Destroy(audio.gameObject);
			audio = null;
		}
	}
}
