/*
 * Paged description viewer. OpenWindow creates and opens the window, then loads pages for the
 * given table ids. OpenAndWait does the same from a coroutine and yields until the window is no
 * longer active. SetUpWindow fetches the page list from the database asset and closes the window
 * at once when the list is empty. Back and Next go through RequestUpdatePage, which changes the
 * page only after pageFade finishes fading out. UpdatePage then shows the arrow buttons, the page
 * label, the picture, the text-collection root and the text for the current page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Griffon.Models;
using Game.NewResources;
using GriffonData;

/// <summary> 説明表示ウィンドウ </summary>
public class DescriptionDisplay :  WindowBase
{
	// //////////////////////////////////////////
	// インスペクタパラメータ
	
	/// <summary> バックボタン </summary>
	[SerializeField]
	private GameButton backBtn;
	/// <summary> ネクストボタン </summary>
	[SerializeField]
	private GameButton nextBtn;
	/// <summary> ページ表示用ラベル </summary>
	[SerializeField]
	private UILabel pageLabel;
	/// <summary> テキスト表示用ラベル </summary>
	[SerializeField]
	private UILabel textLabel;
	/// <summary> テキストコレクションルートオブジェクト </summary>
	[SerializeField]
	private GameObject textCollect;
	/// <summary> ピクチャー </summary>
	[SerializeField]
	private DescriptionDisplayPicture picture;
	/// <summary> ページ切り替え時のアニメーションルート </summary>
	[SerializeField]
	private UIAnimationFade pageFade;

	// //////////////////////////////////////////
	// Publicメソッド群

	/// <summary> 再生データを設定して説明表示開始 </summary>
	public static void OpenWindow( int[] table_ids )
	{
		// Open runs before SetUpWindow, so an empty page list closes a window that has already
		// been opened.
		WindowManager.PerformedToCreateAndWindow<DescriptionDisplay>(
			(window) => {
				window.Open();
				window.SetUpWindow( table_ids );
			} );
	}

	/// <summary> ウィンドウが開いているか </summary>
	public static bool IsActive()
	{
		return WindowManager.IsActiveWindow( Window.WindowIndex.DescriptionDisplay );
	}

	/// <summary> ウィンドウを閉じる </summary>
	public static void CloseWindow()
	{
		WindowManager.Close( Window.WindowIndex.DescriptionDisplay );
	}

	/// <summary> ウィンドウを開いて再生終了まで待つコルーチン </summary>
	public static IEnumerator OpenAndWait( int[] table_ids )
	{
		OpenWindow( table_ids );
		// Skipping one frame first means IsActive is not tested in the same frame as the open
		// request.
		yield return null;
		while( IsActive() ){
			yield return null;
		}
	}

	// //////////////////////////////////////////
	// GriffonBehaviour                   

	/// <summary> 開始時処理 </summary>
	public void SetUpWindow( int[] table_id )
	{
		// Each setup replaces the page list, and m_maxPage becomes its page count.
		m_playData = DatabaseAsset.GetInstance().GetDescriptionDisplayData( table_id );
		m_maxPage = m_playData.Count;
		if( m_maxPage == 0 ){
			Close();
			return;
		}
		UpdatePage( 0 );
	}
	
	// //////////////////////////////////////////
	// イベントハンドラ処理

	/// <summary> ページ送り要求 </summary>
	private void RequestUpdatePage( int page )
	{
		// If RequestChange returns false, no callback is set, so the button press is dropped
		// rather than queued.
		if( pageFade.RequestChange() ){
			pageFade.OnFadeOutFinished = (obj) => {
				UpdatePage( page );
			};
		}
	}

	/// <summary> ページ更新 </summary>
	private void UpdatePage( int page )
	{
		m_nowPage = Mathf.Clamp( page, 0, m_maxPage );
		// The navigation buttons and the label appear only when there are two or more pages. E.g.
		// with 3 pages, page 0 hides Back, page 2 hides Next, and the label runs from 1 / 3 to 3 /
		// 3.
		bool isMultiPage = 1 < m_maxPage;

		if( backBtn != null ){
			backBtn.gameObject.SetActive( isMultiPage && ( m_nowPage != 0 ) );
		}
		if( nextBtn != null ){
			// Next is hidden on the last page, where m_nowPage + 1 equals m_maxPage.
			nextBtn.gameObject.SetActive( isMultiPage && !( ( m_nowPage + 1 ) == m_maxPage ) );
		}
		if( pageLabel != null ){
			pageLabel.cachedGameObject.SetActive( isMultiPage );
			pageLabel.text = string.Format( "{0} / {1}", m_nowPage + 1, m_maxPage );
		}

		if( m_playData == null ){
			return;
		}

		// データを取り出す
		GriffonData.DescriptionDisplayData data = m_playData[ m_nowPage ];

		// 画像、テキストコレクションを個別設定
		if( picture != null ){
			picture.SetupPicture( data.picture_id, data.tex_type );
		}
		if( textCollect != null ){
			// The text-collection root is visible only for kCollect pages.
			textCollect.gameObject.SetActive( data.tex_type == DescriptionDisplayTexType.kCollect );
		}

		if( textLabel != null ){
			textLabel.text = data.text;
		}
	}

	/// <summary> ページを戻すボタン </summary>
	private void Btn_Back( GameObject gameobject )
	{
		RequestUpdatePage( m_nowPage - 1 );
	}

	/// <summary> ページを進めるボタン </summary>
	private void Btn_Next( GameObject gameobject )
	{
		RequestUpdatePage( m_nowPage + 1 );
	}

	/// <summary> クローズボタン </summary>
	private void Btn_Close( GameObject gameobject )
	{
		Close();
	}

	// //////////////////////////////////////////
	// プライベート変数群

	/// <summary> 再生データ </summary>
	private List<GriffonData.DescriptionDisplayData> m_playData;
	/// <summary> 現在のページ数 </summary>
	private int m_nowPage;
	/// <summary> 最大ページ </summary>
	private int m_maxPage;

}
