/*
 * Cycles through a set of info objects, showing one at a time. It moves right every
 * AutoSwitchPitch seconds, on a click, or in either direction from the left and right buttons.
 */
using UnityEngine;

/// <summary>
/// ダウンロードタイトル画面　初回の場合の切り替え画面
/// </summary>
public class UIDownloadFirstItemControl : MonoBehaviour 
{
	#region インスペクタ変数
	[SerializeField] GameObject[] FirstDonwloadInfoObjects;
	[SerializeField] float AutoSwitchPitch = 1.5f;
	#endregion

	#region private 変数
	private int viewItemCount;
	private int nowIndex;
	private float elapsedTime;
	private bool requestUpdate;
	#endregion

	void Start()
	{
		viewItemCount = FirstDonwloadInfoObjects.Length;
	}


	void FixedUpdate()
	{
		elapsedTime += Time.fixedDeltaTime;
		// Every switch, timed or manual, resets the timer, so a manual press delays the next
		// automatic one.
		if(AutoSwitchPitch < elapsedTime)
		{
			SwitchViewItem(1);  // 右に
		}


		// Activation waits for this flag, so the objects only change inside FixedUpdate.
		if(requestUpdate)
		{
			for(int i = 0; i < FirstDonwloadInfoObjects.Length; i++)
			{
				UIUtility.SetActive(FirstDonwloadInfoObjects[i], i == nowIndex);
			}
			
			requestUpdate = false;
		}

	}


	private void SwitchViewItem(int addIndex)
	{
		elapsedTime = 0f;

		nowIndex += addIndex;
		// The index wraps both ways: with 3 objects, 2 + 1 becomes 0 and 0 - 1 becomes 2.
		if(nowIndex < 0)
		{
			nowIndex = viewItemCount - 1;
		}
		else if(viewItemCount <= nowIndex)
		{
			nowIndex = 0;
		}
		
		requestUpdate = true;
	}
	

void OnLeftButton()
{
    // 左に切り替え
    SwitchViewItem(-1);
}

void OnRightButton()
{
    // 右に切り替え
    SwitchViewItem(1);
}

	/// <summary>
	/// オブジェクトがクリックされた
	/// </summary>
	void OnClick()
	{
		OnRightButton();
	}

}
