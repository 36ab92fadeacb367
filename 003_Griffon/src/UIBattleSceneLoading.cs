/*
 * Runs the battle loading screen through LoadingFadeManager. ExecLoading registers one coroutine
 * per phase and starts the manager. Start builds and fades in the stage tree, Prepare shows the
 * dim background, DrawView waits a number of frames, Disorganize hides the background, and Finish
 * fades the tree out and ends. Each coroutine calls NotifyFinish with its own phase and delegate
 * when it is done. Start instantiates the tree and background and hides both until those phases
 * show them.
 */
using UnityEngine;
using System.Collections;

// -----------------------------------------------------------------------------
//  UIBattleSceneLoading
//  呼出以来表示を管理するスクリプトです
// -----------------------------------------------------------------------------
public class UIBattleSceneLoading : MonoInstance<UIBattleSceneLoading> {

	// -------------------------------------------------
	//  Inspector
	// -------------------------------------------------
	[SerializeField] private GameObject _uiStageTreeInstance;						    // ステージツリー
	[SerializeField] private GameObject _uiBackgroundInstance;						    // バックグラウンド
	[SerializeField] private GameObject _animRootStageTree;								// ステージツリーのアニメのルート

	// -------------------------------------------------
	//  Field
	// -------------------------------------------------
	private bool _initialize = false;
	/// <summary>
	/// The tree component is set by CreateStageTree and stays null if the instance lacks it.
	/// </summary>
	private UIBattleStageTree _uiStageTree;												// ステージツリー

	/// <summary>
	/// Wait overwrites this value with 120 before counting, so the initial 600 does not set the
	/// wait length.
	/// </summary>
	public int _waitFrame = 600; //本来は600

	private LoadingFadeManager.CallbackFunc Setup{ get; set; }
	private LoadingFadeManager.CallbackFunc EndCheck{ get; set; }
	private LoadingFadeManager.CallbackFunc Exit{ get; set; }

	// ------------------------------------------------- // initialize
	private void Awake() {
		// This registers the object for MonoInstance lookup. OnDestroy removes it.
		this.SetInstance( this );
	}
	private void Start() {
		// ステージツリー
		InstantiateObject.Instantiate( ref _uiStageTreeInstance );
	    // 背景
		InstantiateObject.Instantiate(ref _uiBackgroundInstance);
		// 関連するものを消しておく
		UIUtility.SetActiveRecursively(_uiStageTreeInstance, false);
		UIUtility.SetActiveRecursively(_uiBackgroundInstance, false);
	}

	// -------------------------------------------------
	//  MonoBehaviour
	// -------------------------------------------------
	private void OnDestroy() {
	    this.RemoveInstance();
	}

	/// <summary>
	/// ロードシーン処理を実行
	/// </summary>
	/// <returns></returns>
	public IEnumerator ExecLoading()
	{
		LoadingFadeManager lfm = MonoInstance<LoadingFadeManager>.GetInstance();
		// Registration and Exec happen only when a manager exists and reports it is finished.
		// Otherwise this coroutine only waits on the load already running.
		if( lfm != null && lfm.IsFinish() )
		{
			// Both Start-phase functions are registered in this order: build first, then fade in.
			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.Start, this.CreateStageTree );
			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.Start, this.StartFadeInStageTree );

			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.Prepare, this.ShowBackground );

			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.DrawView, this.Wait );

			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.Disorganize, this.HideBackground );

			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.Finish, this.StartFadeOutStageTree );
			lfm.RegisterFunc( LoadingFadeManager.CallFuncType.Finish, this.EndLoading );
			
			lfm.IsDrawView = true;

			lfm.Exec();
		}

		yield return lfm.WaitLoading();
	}

	/// <summary>
	/// ロードシーン処理を終了を呼び出す
	/// </summary>
	/// <returns></returns>
	public IEnumerator EndLoading()
	{
		// Registered as a Finish callback, this reports its own completion to the manager.
		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.Finish, this.EndLoading);

		yield return null;
	}



	/// <summary>
	/// ステージツリー作成
	/// </summary>
	public IEnumerator CreateStageTree()
	{
		// _initialize limits tree building to once per component. A later Start phase skips
		// building but still runs the color setup below.
		if (!_initialize && _uiStageTreeInstance != null) {
			_initialize = true;
			InstantiateObject.Instantiate(ref _uiStageTreeInstance);
			_uiStageTree = UIUtility.GetInstanceComponent<UIBattleStageTree>(_uiStageTreeInstance);
			if (_uiStageTree != null) {
				_uiStageTree.CreateTree();
				_uiStageTree.PlacementTree(new Vector3(0f, 0f));
				UIUtility.SetActiveRecursively(_uiStageTreeInstance, true);
			}
		}

		ChildWidgetColorModification childWidgetColorCtrl = null;
		childWidgetColorCtrl = _animRootStageTree.GetComponent<ChildWidgetColorModification>();
		if( childWidgetColorCtrl != null )
		{
			childWidgetColorCtrl.m_findUI = true;
			childWidgetColorCtrl.a = 0.0f;
			// The yields put one frame between setting the fields, the manual Update and enabling
			// the component.
			yield return null;
			childWidgetColorCtrl.Update();
			childWidgetColorCtrl.m_enable = true;
			yield return null;
		}

		// The Start phase is reported done only after the tree and color setup finish.
		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.Start, this.CreateStageTree );

		yield return null;
	}

	/// <summary>
	/// 背景(画面を暗くする)を表示
	/// </summary>
	public IEnumerator ShowBackground()
	{
		UIUtility.SetActiveRecursively(_uiBackgroundInstance, true);
		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.Prepare, this.ShowBackground );
		yield return null;
	}

	/// <summary>
	/// 背景(画面を暗くする)を非表示
	/// </summary>
	public IEnumerator HideBackground()
	{
		UIUtility.SetActiveRecursively(_uiBackgroundInstance, false);
		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.Disorganize, this.HideBackground );
		yield return null;
	}

	/// <summary>
	/// ステージツリーをフェードイン再生
	/// </summary>
	/// <returns></returns>
	public IEnumerator StartFadeInStageTree()
	{
		Animation animation = _animRootStageTree.GetComponent<Animation>();
		AnimHelper animHelper = _animRootStageTree.GetComponent<AnimHelper>();
		FadeSupport fadeSupport = _animRootStageTree.GetComponent<FadeSupport>();

		// 他の演出再生中でなければ1フレーム待つ
		if( !animHelper.IsPlaying( fadeSupport.GetFadeInClipName() ) &&
			!animHelper.IsPlaying( fadeSupport.GetFadeOutClipName() ) )
		{
			yield return null;
		}

		animHelper.Play(animation, fadeSupport.GetFadeInClipName() );

		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.Start, this.StartFadeInStageTree );

		yield return null;
	}

/// <summary>
	/// ステージツリーをフェードアウト再生
	/// </summary>
	/// <returns></returns>
	public IEnumerator StartFadeOutStageTree()
	{
		Animation animation = _animRootStageTree.GetComponent<Animation>();
		AnimHelper animHelper = _animRootStageTree.GetComponent<AnimHelper>();
		FadeSupport fadeSupport = _animRootStageTree.GetComponent<FadeSupport>();

		// 他の演出再生中でなければ1フレーム待つ
		if( !animHelper.IsPlaying( fadeSupport.GetFadeInClipName() ) &&
			!animHelper.IsPlaying( fadeSupport.GetFadeOutClipName() ) )
		{
			yield return null;
		}

		animHelper.Play(animation, fadeSupport.GetFadeOutClipName() );

		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.Finish, this.StartFadeOutStageTree );

		yield return null;
	}



	/// <summary>
	/// 戦闘に移るときに待つ処理.
	/// </summary>
	public IEnumerator Wait()
	{
		// At 60 fps, 120 frames is about 2 s.
		_waitFrame = 120;
		while( 0 < _waitFrame )
		{
			_waitFrame--;
			yield return null;
		}
		// DrawView is reported done only after the countdown reaches 0.
		MonoInstance<LoadingFadeManager>.GetInstance().NotifyFinish( LoadingFadeManager.CallFuncType.DrawView, this.Wait );
	}
}
