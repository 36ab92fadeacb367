using System;
using System.Collections;
using Game.NewResources;
using Griffon.Models;
using UObject = UnityEngine.Object;
using UnityEngine;

/// <summary> コンティニューストーン獲得時演出 </summary>
public class UIStoneGet : WindowBase
{
	/// <summary> タイトル用エフェクト </summary>
	[SerializeField]
	private int TitleEffectId;
	/// <summary> タイトル用エフェクトの表示位置 </summary>
	[SerializeField]
	private Vector3 TilteEffectPosition = Vector3.zero;

	/// <summary> コンティニューストーン表示用ラベル </summary>
	[SerializeField]
	private UILabel HaveStoneLabel;
	/// <summary> 増加したコンティニュー数表示用ラベル </summary>
	[SerializeField]
	private UILabel GetStoneLable;
	/// <summary> 増加前のコンティニュー数表示用ラベル </summary>
	[SerializeField]
	private UILabel BeforeStoneLable;

	/// <summary> エフェクトルート </summary>
	private EffectRootController effectRoot;
	/// <summary> タイトル用エフェクト </summary>
	private EffectController TitleEffect;
	/// <summary> 獲得したコンティニューストーン数 </summary>
	private uint RewordStoneCount;

	/// <summary> エフェクトオーナー </summary>
	private EffectOwner effectOwner = new EffectOwner();

	/// <summary> 獲得したコンティニューストーン数表示要求 </summary>
	public static IEnumerator WaitOpenToClose()
	{
		// Zero reward count with the single-stone window layout.
		return WaitOpenToClose( 0, Window.WindowIndex.StoneGet );
	}

	/// <summary> 獲得したコンティニューストーン数表示要求 </summary>
	/// <param name="rewordStoneCount"> 獲得したコンティニューストーン数 </param>
	public static IEnumerator WaitOpenToClose( uint rewordStoneCount )
	{
		// With a given count the plural window layout is used.
		return WaitOpenToClose( rewordStoneCount, Window.WindowIndex.StoneGetForPlural );
	}
	
	/// <summary> 獲得したコンティニューストーン数表示要求 </summary>
	/// <param name="rewordStoneCount"> 獲得したコンティニューストーン数 </param>
	/// <param name="windowIndex"> 表示するウィンドウのインデクス </param>
	private static IEnumerator WaitOpenToClose( uint rewordStoneCount, Window.WindowIndex windowIndex )
	{
		// The window is created asynchronously, so the reference is null until the callback runs.
		UIStoneGet stoneGetUI = null;
		WindowManager.PerformedToCreateAndWindow<UIStoneGet>(
			(window) => {
				stoneGetUI              = window;
				stoneGetUI.RewordStoneCount = rewordStoneCount;
				OpenWnd( window );
			}, windowIndex );

		// A null reference means the window is still being created, so waiting continues until it
		// exists and is then closed.
		while( ( stoneGetUI == null ) || stoneGetUI.IsOpen() )
		{
			yield return null;
		}
		// The window is deleted, not just closed, so each request builds a fresh instance.
		WindowManager.Delete( windowIndex );
		yield break;
	}
	

	/// <summary> ウィンドウ演出再生 </summary>
	public override void Open()
	{
		gameObject.SetActive( true );
		// Children stay hidden until the title effect is requested, then InnerOpen shows them.
		gameObject.SetActiveForChildren( false );

		var count = UserInfoModel.Get().Cp;

		HaveStoneLabel.text = count.ToString();
		
		if( BeforeStoneLable != null )
			BeforeStoneLable.text = ( count - RewordStoneCount ).ToString();
		if( GetStoneLable != null )
			GetStoneLable.text = RewordStoneCount.ToString();

		StartCoroutine( WindowOpenRendition() );	
	}

	/// <summary> ウィンドウ演出再生コルーチン </summary>
	private IEnumerator WindowOpenRendition()
	{
		effectRoot = EffectRootController.FindEffectRoot();
		PlayTitleEffect();
		InnerOpen();
		yield break;
	}
	
	/// <summary> タイトル表示エフェクトの再生 </summary>
	private void PlayTitleEffect()
	{
		// An effect id of 0 means no title effect is configured.
		if( TitleEffectId == 0 )
			return;
		EffectLoadNotification notify = new EffectLoadNotification(effectOwner);
		notify.OnResultController = (effect)=>
		{
			// The effect arrives asynchronously; Close deletes it only if it has already arrived.
			TitleEffect = effect;
		};
		effectRoot.CreateEffectToController(TitleEffectId, true, TilteEffectPosition, notify);
	}

	/// <summary> ウインドウの表示 </summary>
	private void InnerOpen()
	{
		gameObject.SetActiveForChildren( true );
		base.Open();
	}

	/// <summary> ウィンドウを閉じ、タイトルエフェクトを破棄する </summary>
	public override void Close() 
	{
		base.Close();
		if( TitleEffect != null )
			TitleEffect.RequestDelete();
	}

	/// <summary> 演出のスキップ </summary>
	private void OnClose()
	{
		Close();
	}

}
