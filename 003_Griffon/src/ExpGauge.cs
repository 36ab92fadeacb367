/*
 * Animates an experience bar from a before state to an after state, passing through each level in
 * between. Callers set both states and their colors with Before, After, BeforeColor and
 * AfterColor, then call Disp(true). With lerping on, Disp aims the gauge at full or empty and
 * records Rise or Drop. Each frame, UpdateLoop waits until IsUpdate clears, steps m_workLv by one
 * and calls Disp(false), repeating until the after level is reached and the after values are
 * shown. Without lerping, it jumps straight to the after values.
 */
using UnityEngine;

using Griffon;

public class ExpGauge : GaugeBase
{
	public UISprite m_beforeGauge;
	public UISprite m_workGauge;

	private int m_beforeLv;
	private int m_beforeExp;
	private int m_beforeExpMax = 100;
	private Color m_beforeColor;
	private int m_afterLv;
	private int m_afterExp;
	private int m_afterExpMax = 100;
	private Color[] m_afterColors;
	private int m_workLv;
	private int m_workExp;
	public int m_baseDepth = 2;

	private MoveState m_moveState;
	private enum MoveState
	{
		None = 0, 
		Rise,
		Drop,
	}

	//開閉アクション
	protected override void UpdateGaugeVisible(UISprite sprite, bool is_active)
	{
		//同じなら返す
		if (is_active != sprite.enabled)
		{
			// While a level step is running, a request to hide the sprite is ignored.
			if (!is_active && IsLoop())
			{
				return;
			}
			sprite.enabled = is_active;
		}
	}

	//ゲージ幅から設定
	protected void SetupGauge(UISprite sprite, int now, int next)
	{
		// The width is GaugeWidth scaled by now/next and floored at 0: with GaugeWidth 200, now 30
		// and next 120, it is 50.
		int length = Mathf.Max(0, (int)((float)GaugeWidth * ((float)now / (float)next)));
		SetupGauge(sprite, length);
	}

	//etc解析的な動き
	public override void Update()
	{
		// UpdateLoop runs first, so a finished step can start the next level before the gauge
		// advances this frame.
		UpdateLoop();

		UpdateGauge();
	}

	public void SimpleDisp(int now, int max)
	{
		// Bypasses the before/after sequence and simply aims the gauge at now out of max.
		NextValue = now;
		MaxValue = max;
		IsUpdate = true;
	}

	public void Before(int lv, int exp, int exp_max)
	{
		m_beforeLv = lv;
		m_beforeExp = exp;
		m_beforeExpMax = exp_max;
	}

	public void After(int lv, int exp, int exp_max)
	{
		m_afterLv = lv;
		m_afterExp = exp;
		m_afterExpMax = exp_max;
	}

	public void BeforeColor(Color color)
	{
		m_beforeColor = color;
	}

	public void AfterColor(Color[] colors)
	{
		m_afterColors = colors;
	}

	public void Disp(bool init)
	{
		if (init)
		{
			m_workLv = m_beforeLv;
			m_workExp = m_beforeExp;

			MaxValue = m_beforeExpMax;

			m_moveState = MoveState.None;
		}

		//すぐに終わる場合は画像のEXPをあげる
		if (!m_isLerpMove)
		{
			// Without lerping, the work level jumps to the after level, so the final values are
			// shown at once.
			m_workLv = m_afterLv;
		}

		//また同期用
		if (m_workLv == m_beforeLv)
		{
			//最初
			if (null != m_beforeGauge)
			{
				// At the starting level: the before bar is on top, the work bar is empty and the
				// main gauge sits beneath both.
				m_beforeGauge.depth = m_baseDepth;
				SetupGauge(m_beforeGauge, m_beforeExp, m_beforeExpMax);
				m_beforeGauge.color = m_beforeColor;
			}
			//2番目
			if (null != m_workGauge)
			{
				SetupGauge(m_workGauge, 0, m_beforeExpMax);
			}
			//一番下
			m_gaugeSprite.depth = m_baseDepth - 1;
			if (null != m_afterColors && 0 != m_afterColors.Length)
			{
				m_gaugeSprite.color = m_afterColors[0];
			}
			else
			{
				m_gaugeSprite.color = m_beforeColor;
			}
		}
		//増減表示用
		else
		{
			//1番上
			if(null != m_beforeGauge)
			{
				m_beforeGauge.depth = m_baseDepth;
				SetupGauge(m_beforeGauge, m_beforeExp, m_beforeExpMax);
				m_beforeGauge.color = m_beforeColor;
			}
			//一番下
			m_gaugeSprite.depth = m_baseDepth + 2;

			//2番目
			if (null != m_workGauge)
			{
				// The full work bar sits below the before bar when at most one level was gained or
				// levels were lost, and above it once two or more levels were gained.
				int lv_add = (m_workLv <= m_beforeLv + 1) ? +-1 : +1;

				m_workGauge.depth = m_baseDepth + lv_add;
				SetupGauge(m_workGauge, m_beforeExpMax, m_beforeExpMax);
			}

			//色
			if (null != m_afterColors && 0 != m_afterColors.Length)
			{
				// Colors cycle with the levels moved: with 3 colors and add_lv 4, the work bar
				// takes color 0 and the main gauge color 1; with add_lv -2, they take colors 0 and
				// 2.
				int add_lv = m_workLv - m_beforeLv;

				int sub = Mathf.Abs((add_lv - 1) % m_afterColors.Length);
				int wk = Mathf.Abs(add_lv % m_afterColors.Length);

				if (null != m_workGauge) { m_workGauge.color = m_afterColors[sub]; }
				m_gaugeSprite.color = m_afterColors[wk];
			}
			else
			{
				m_gaugeSprite.color = m_beforeColor;
				if (null != m_workGauge) { m_workGauge.color = m_beforeColor; }
			}
		}

		if (m_isLerpMove)
		{
			//ループを使われていなければ更新を受け取る
			if (!IsLoop())
			{
				// When no step is running, UpdateGauge runs toward m_workExp with m_isLerpMove
				// cleared, and the flag is restored afterwards.
				m_isLerpMove = false;
				NextValue = m_workExp;
				IsUpdate = true;
				UpdateGauge();
				m_isLerpMove = true;
			}

			//最後の表示でなければ、終点に移動する
			if (m_workLv != m_afterLv)
			{
				MoveState move_state = MoveState.None;

				//下から登る場合は上に向かって移動
				if (m_workLv < m_afterLv)
				{
					NextValue = MaxValue;
					move_state = MoveState.Rise;
				}
				//上から登る場合は下に向かって移動
				else
				{
					NextValue = 0;
					move_state = MoveState.Drop;
				}
				IsUpdate = true;
				UpdateGauge();
				m_moveState = move_state;
			}
			//終わったら最後の情報をだす
			else
			{
				MaxValue = m_afterExpMax;
				NextValue = m_afterExp;
				m_workExp = m_afterExp;
				IsUpdate = true;
				UpdateGauge();
			}
		}
		else
		{
			//最後の情報をだす
			MaxValue = m_afterExpMax;
			NextValue = m_afterExp;
			m_workExp = m_afterExp;
			IsUpdate = true;
			UpdateGauge();
		}
	}

	private bool IsLoop()
	{
		if (m_moveState == MoveState.None)
		{
			return false;
		}
		return true;
	}

	private void UpdateLoop()
	{
		//何もしてない場合はｽﾙｰ
		if (MoveState.None == m_moveState)
		{
			return;
		}

		//処理中であれば待機
		if (IsUpdate)
		{
			return;
		}

		//下降
		if (m_moveState == MoveState.Drop)
		{
			// After draining, the lower level is redrawn starting from m_afterExpMax; after
			// filling, the next level starts from 0.
			m_workLv--;
			m_workExp = m_afterExpMax;
		}
		//上昇
		else if (m_moveState == MoveState.Rise)
		{
			m_workLv++;
			m_workExp = 0;
		}

		//登った
		m_moveState = MoveState.None;

		//再描画
		Disp(false);
	}
}
