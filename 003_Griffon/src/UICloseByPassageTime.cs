using UnityEngine;
using Griffon;

// 指定した時間が経過したら自身を非アクティブにする
public class UICloseByPassageTime : WindowBase {
	[SerializeField]
	private float dispTime = 3.0f;		// 表示時間
	private float workTime = 0.0f;

	// Use this for initialization
	void Awake ()
	{
		Hide(true);
	}
	
	//オーバーライド
	public override void ReOpen()
	{
		// Reopening restarts the full display time instead of resuming the remaining time.
		Open();
	}
	//オーバーライド
	
	public override void Open()
	{
		base.Open();
		workTime = dispTime;
	}

	public void Hide (bool hide)
	{
		gameObject.SetActive(!hide);
	}

	// Update is called once per frame
	void Update () {
		// A non-positive timer means it is idle, so Close runs only once per open.
		if (0.0f < workTime)
		{
			workTime -= Time.deltaTime;
			if (workTime <= 0.0f)
			{
				Close();
			}
		}
	}
}
