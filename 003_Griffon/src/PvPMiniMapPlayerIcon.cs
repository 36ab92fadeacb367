/*
 * A player marker with a chat balloon. OnReceiveChat starts a countdown of BalloonDisplayTime
 * seconds, which Update reduces by Time.smoothDeltaTime. The balloon shows only while time remains
 * and the base icon is visible. It uses the same atlas as the icon.
 */
using UnityEngine;

public class PvPMiniMapPlayerIcon : PvPMiniMapIcon
{

	[SerializeField] private UISprite balloonSprite;
	[SerializeField] private string balloonSpriteName = string.Empty;
	[SerializeField] private int balloonDepth;
	[SerializeField] private UIWidget.Pivot balloonPivot = UIWidget.Pivot.Center;
	[SerializeField] private float BalloonDisplayTime = 3f;

	private float balloonTimer = 0f;

	protected override void Update()
	{
		base.Update();

		if (balloonTimer > 0f)
		{ 
			balloonTimer -= Time.smoothDeltaTime;
		}

		if (balloonSprite.enabled != IsBalloonVisible())
		{
			balloonSprite.enabled = IsBalloonVisible();
		}
	}

	protected override void SetIconSprite(UIAtlas atlas, string spriteName)
	{
		base.SetIconSprite(atlas, spriteName);

		balloonSprite.atlas = atlas;
		balloonSprite.spriteName = balloonSpriteName;
		balloonSprite.pivot = balloonPivot;
		balloonSprite.depth = balloonDepth;
		balloonSprite.MakePixelPerfect();
	}

	private bool IsBalloonVisible()
	{
		return balloonTimer > 0f && IsVisibleIcon();
	}

	public void OnReceiveChat()
	{
		// A new message restarts the full time rather than adding to what is left.
		balloonTimer = BalloonDisplayTime;
	}
}
