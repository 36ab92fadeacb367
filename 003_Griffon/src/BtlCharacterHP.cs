/*
 * Shows a floating HP gauge, an optional name label and a rotating condition icon for one
 * BattleData, placed over it on screen every frame. Setting Target unhooks condition events from
 * the previous target, picks the friend or enemy type by team, and stores a per-type update
 * delegate that UpdateCharacter runs each frame. Update runs UpdateCharacter first, which handles
 * visibility, position and the HP values handed to GaugeBase, then UpdateConditionIcon, which
 * cycles the shown icon on a timer. Condition events only create the icon or restart that timer.
 * Dormancy deactivates the object when the target is gone, pooled, or a "delete" UI event arrives.
 */
using System;
using Griffon;
using Griffon.Condition;
using GriffonData;
using Game.Manager;
using UnityEngine;

public class BtlCharacterHP : GaugeBase
{
	/// <summary>
	/// Kept squared so it can be compared with sqrMagnitude without a square root: 3 units becomes
	/// 9.
	/// </summary>
	private const float	sqrBlindNameShowDistance = 3f * 3f;

	private delegate void TypeUpdate();

	/// <summary>
	/// Chosen in SetGaugeType and run each frame after the shared alive check, so it has the last
	/// word on visibility for that frame; cleared by Dormancy.
	/// </summary>
	private TypeUpdate m_typeUpdate;
	public float m_uiOffsetX;
	public float m_uiOffsetY;
	public float m_depth;
	public BattleData m_target;
	/// <summary>
	/// Mirrors the active state of the gauge sprites and is written only by ShowGauge; callers
	/// compare against it so they toggle only on a change.
	/// </summary>
	public bool m_isGaugeDisp;

	/// <summary>
	/// True while a non-null target is assigned, so UpdateCharacter runs Dormancy only once after
	/// the target becomes null or pooled.
	/// </summary>
	private bool m_isAttached;

	//募集画面から戦闘力を受け取っていない時にバーの表示を行う時間
	private float m_workDispTime;

	[SerializeField]
	private UILabel m_name;
	/// <summary>
	/// Set by SetName only for player targets in PvP style mode; while false, ShowName keeps the
	/// label hidden whatever it is asked.
	/// </summary>
	private bool isNameShowMode;
	/// <summary>
	/// Last visibility requested through ShowName, recorded even when name mode is off.
	/// </summary>
	private bool isNameShow;

	public enum GaugeType 
	{
		GaugePlayer = 0,
		GaugeFriend = 1,
		GaugeEnemy = 2,
		GaugeGaurd = 3,
	};

	private Transform	CachedTransform { get; set; }

	/// <summary>
	/// Only the friend and enemy types are reached from here; player and guard types are never
	/// chosen by this setter.
	/// </summary>
	public BattleData Target
	{
		get { return m_target; }
		set
		{
			// Unhooking before replacing stops the old target's condition events from reaching
			// this gauge.
			DetachConditionEvent(m_target);
			m_target = value;
			if (m_target != null)
			{
				// Reactivates the object, which Dormancy may have deactivated.
				gameObject.SetActive(true);
				spritesRoot.SetActive(true);

				GaugeType type = GaugeType.GaugeEnemy;
                if (CharaManager.IsMyTeammate(m_target.TeamId))
				{
					type = GaugeType.GaugeFriend;
				}
				SetGaugeType(type);
				// SetName runs after SetGaugeType, so its own label activation overrides what
				// SetDisp inside SetGaugeType set for the name.
				SetName(type);
				this.m_isAttached = true;

				AttachConditionEvent(m_target);
				// Builds the icon now if a name-side icon condition is already active, since the
				// events only report later changes.
				InitializeConditionIcon(m_target);

				//状態アイコンはゲージ非表示時でも表示確認を行う

				//自キャラのHPバー表示を消したい場合は Character.Charcode.newcharinfo();に処理追加
				ShowCondition(false);
			}
			else
			{
				this.m_isAttached = false;

				// The object stays active, but UpdateCharacter returns early from then on because
				// m_isAttached is false.
				SetDisp(false);
			}
		}
	}

	[SerializeField]
	private UnityEngine.Color	m_friendNameColor = new UnityEngine.Color(64f, 64f, 255f, 255f);
	[SerializeField]
	private UnityEngine.Color	m_enemyNameColor = new UnityEngine.Color(255f, 64f, 64f, 255f);

	public UnityEngine.Color m_colorPlayer = new UnityEngine.Color(255f, 255f, 255f, 255f);
	public UnityEngine.Color m_colorFriend = new UnityEngine.Color(255f, 255f, 255f, 255f);
	public UnityEngine.Color m_colorEnemy = new UnityEngine.Color(255f, 255f, 255f, 255f);
	public UnityEngine.Color m_colorGuard = new UnityEngine.Color(255f, 255f, 255f, 255f);

	/// <summary>
	/// Seconds the gauge stays up after an enemy's HP changes, counted down in UpdateDispTimer.
	/// </summary>
	public float m_setDispTime = 3f;
	public float m_clampOffsetY = 10f;

	/// <summary>
	/// Last HP seen for an enemy, used to detect damage; SetGaugeType resets it to the current HP
	/// so switching targets does not itself open the gauge.
	/// </summary>
	private int m_preHp = -1;

	[SerializeField]
	private GameObject spritesRoot;
	[SerializeField]
	private GameObject GaugeRoot;

	[SerializeField]
	private GameObject	conditionIconPrefab = null;
	[SerializeField]
	private GameObject	conditionIconRoot = null;

	/// <summary>
	/// Created once by MakeConditionIcon and reused across targets.
	/// </summary>
	private ConditionIcon	conditionIcon = null;
	[SerializeField]
	private float		ConditionIconUpdatePitch = 0.5f;
	/// <summary>
	/// Countdown to the next icon pick; setting it to 0 forces a pick on the next
	/// UpdateConditionIcon, because subtracting deltaTime makes it negative.
	/// </summary>
	private float		conditionIconSwitchLimit;
	/// <summary>
	/// Icon name currently shown, or null when none; ShowCondition shows the root only while it is
	/// non-empty.
	/// </summary>
	private string		displayIconName;

	public override void Awake()
	{
		base.Awake();

		var ui = MonoInstance<BtlUIMain>.GetInstance();
        if (ui != null)
        {
            // Subscribed only when BtlUIMain exists; OnDestroy removes the same handler.
            ui.NotifyCharacterActiveUIEvent += OnCharacterActiveUIEvent;
        }

        CachedTransform = transform;
	}

    void OnDestroy()
    {
        var ui = MonoInstance<BtlUIMain>.GetInstance();
        if (ui != null)
        {
            ui.NotifyCharacterActiveUIEvent -= OnCharacterActiveUIEvent;
        }
    }

    private void OnCharacterActiveUIEvent(string ev)
    {
        // Only the exact string "delete" puts the gauge to sleep; any other event is ignored.
        if (ev.CompareTo("delete") == 0)
        {
            this.Dormancy();
        }
    }


	//! HPゲージの停止
	//! (実体が消えていたり、撃破されていたり)
	private void Dormancy()
	{
		SetDisp(false);
		// With the delegate cleared, no per-type logic runs until Target is set again.
		this.m_typeUpdate = null;
		this.m_workDispTime = 0;
		this.gameObject.SetActive(false);
	}

	public override void Update()
	{
		// UpdateConditionIcon can show the icon even while the gauge is hidden.
		UpdateCharacter();
		UpdateConditionIcon();

		base.Update();
	}

	[SerializeField]
	private float screenExtHeight = 0.3f;
	[SerializeField]
	private float screenExtWidth = 0.2f;

	/// <summary>
	/// While attached, each frame shows or hides by alive state, runs the per-type delegate, then
	/// positions the widget and feeds HP only when the gauge or name mode is on.
	/// </summary>
	private void UpdateCharacter()
	{
		if (m_target == null || m_target.IsInPool)
		{
			if (this.m_isAttached == true)
			{
				Dormancy();
				this.m_isAttached = false;
			}

			return;
		}

		bool isAlive = !m_target.IsDead;
		if (isAlive != m_isGaugeDisp)
		{
			// Alive shows everything and dead hides everything; the per-type delegate right after
			// may change this again in the same frame.
			this.SetDisp(isAlive);
		}

		if (this.m_typeUpdate != null)
		{
			m_typeUpdate();
		}

		// When neither the gauge nor the name can appear, positioning is skipped.
		if (!m_isGaugeDisp && !isNameShowMode)
		{
			return;
		}

        Vector3 offsetPos = m_target.CachedTransform.position;
        // Lifts the anchor to the target's UI height before converting to screen space.
        offsetPos.y += m_target.UIHeight;
		Vector3 newPos = BtlUIMain.ConvertPosition3Dto2D(offsetPos, m_depth);

		// World position is set first, then the result is read back in local space so the pixel
		// offsets and depth apply in the parent's frame.
		CachedTransform.position = newPos;
		Vector3 localPos = CachedTransform.localPosition;
		localPos.x += m_uiOffsetX;
		localPos.y += m_uiOffsetY;
		localPos.z = m_depth;

        // Clamping works on the lifted 3D point and the offset local position together.
        localPos = BtlUIMain.ClampToScreenHeight(offsetPos, localPos, m_clampOffsetY);

		CachedTransform.localPosition = localPos;

		//表示非表示はUIとモデルのワールド座標から、カメラから見て上下左右の四角、指定辺長
		// からアウトしてれば非表示に、
		// 中なら表示に（activeSelfで比較し、判定が左右に連続して入れ替わらないように）
		var bInside = BtlUIMain.IsInsideScreenFrom2d(newPos, screenExtHeight, screenExtWidth);
		// Flips only on a mismatch, so the sprites are not toggled every frame.
		if (this.spritesRoot.activeSelf != bInside)
		{
			spritesRoot.SetActive(!spritesRoot.activeSelf);
		}


		if (m_isGaugeDisp)
		{
			// MaxValue and NextValue are written only while the gauge is shown, so a hidden gauge
			// keeps its last values.
			float maxHP = m_target.MaxHp;
			float HP = m_target.NowHp;

			MaxValue = maxHP;
			NextValue = HP;
		}
	}


	//! PvP演出モードかどうか。簡易実装
	private bool IsPvPStyleMode()
	{
		return GameMainObject.GetInstance().IsPvPStyleMode;
	}


	private void SetGaugeType(GaugeType type)
	{
		// With no gauge sprite, neither the color nor the update delegate changes.
		if (m_gaugeSprite == null)
		{
			return;
		}

		m_typeUpdate = null;
		switch (type)
		{
		case GaugeType.GaugePlayer:
			m_gaugeSprite.color = m_colorPlayer;
			this.m_typeUpdate = () => { };
			SetDisp(true);
			break;
		case GaugeType.GaugeFriend:
			m_gaugeSprite.color = m_colorFriend;
			if (IsPvPStyleMode())
			{
				m_typeUpdate = () => { UpdateFriendPvPNameDisp(); };
				SetDisp(true);
				// PvP style shrinks the gauge to 60% for both friends and enemies; the other modes
				// restore full scale.
				GaugeRoot.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
			}
			else
			{
				m_typeUpdate = () => { UpdateCantHit(); };
				SetDisp(true);
				GaugeRoot.transform.localScale = Vector3.one;
			}
			break;
		case GaugeType.GaugeEnemy:
			m_gaugeSprite.color = m_colorEnemy;
			// Destruction objects keep the quest behaviour even in PvP style mode.
			if (IsPvPStyleMode() && !m_target.IsDestructionObject)
			{
				m_typeUpdate = () => { UpdateEnemyPvPNameDisp(); };
				SetDisp(false);
				GaugeRoot.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
			}
			else
			{
				m_typeUpdate = () => { UpdateEnemyQuestNameDisp(); };
				SetDisp(false);
				GaugeRoot.transform.localScale = Vector3.one;
			}
			m_preHp = m_target.NowHp;
			break;
		case GaugeType.GaugeGaurd:
			m_gaugeSprite.color = m_colorGuard;
			this.m_typeUpdate = () => { };
			SetDisp(true);
			break;
		}
	}

	/// <summary>
	/// The friend color goes to whoever is on the left team of BattleScene, not by IsMyTeammate.
	/// </summary>
	private void SetName(GaugeType type)
	{
		if (m_name == null)
		{
			return;
		}

		//PvP演出モード・プレイヤー 以外はとにかく使われないようにする。
		if (IsPvPStyleMode() && m_target.IsPlayer)
		{
			this.isNameShowMode = true;
			m_name.cachedGameObject.SetActive(true);
			m_name.text = m_target.Name;
			if(m_target.TeamId == (long)(MonoInstance<BattleScene>.GetInstance().LeftTeamInfo.teamid))
			{
				m_name.color = m_friendNameColor;
			}
			else
			{
				m_name.color = m_enemyNameColor;
			}
		}
		else
		{
			m_name.cachedGameObject.SetActive(false);
			this.isNameShowMode = false;
		}
	}

	private void SetDisp(bool isDisp)
	{
		// Drives the gauge, the name and the condition root together; callers that need them apart
		// call the Show methods directly.
		ShowGauge(isDisp);
		ShowName(isDisp);
		ShowCondition(isDisp);
	}

	private void ShowGauge(bool isShow)
	{
		if (this.m_gaugeBGSprite != null)
		{
			m_gaugeBGSprite.cachedGameObject.SetActive(isShow);
		}
		if (this.m_gaugeSprite != null)
		{
			m_gaugeSprite.cachedGameObject.SetActive(isShow);
		}

		this.m_isGaugeDisp = isShow;
	}

	private void ShowName(bool isShow)
	{
		if (m_name == null)
		{
			return;
		}

		// Recorded before the mode check so UpdateEnemyPvPNameDisp can compare against the
		// request.
		this.isNameShow = isShow;

		//PvP演出モード・プレイヤー 以外はとにかく使われないようにする。
		if (isNameShowMode)
		{
			m_name.cachedGameObject.SetActive(this.isNameShow);
		}
		else
		{
			m_name.cachedGameObject.SetActive(false);
		}
	}

	private void UpdateEnemyQuestNameDisp()
	{
		if (m_target.ConditionCtrl.IsCantHit())
		{
			this.UpdateCantHit();
		}
		else
		{
			this.UpdateDispTimer();
		}
	}

	/// <summary>
	/// Example with m_setDispTime 3: HP goes from 100 to 80, the timer becomes 3 and m_preHp 80,
	/// and the gauge shows for 3 seconds of deltaTime. A drop to 0 neither restarts the timer nor
	/// updates m_preHp.
	/// </summary>
	private void UpdateDispTimer()
	{
		if ((m_target.NowHp != m_preHp) && (m_target.NowHp != 0))
		{
			m_workDispTime = m_setDispTime;
			m_preHp = m_target.NowHp;
		}
		else if (0f < m_workDispTime)
		{
			m_workDispTime -= Time.deltaTime;
		}

		bool isActive = (0f < m_workDispTime);
		if (isActive)
		{
			isActive = IsShowForBlindSelf();
		}
		if (isActive != m_isGaugeDisp)
		{
			SetDisp(isActive);
		}
	}

	/// <summary>
	/// Puts the display back whenever a living friend has its gauge or name hidden; only
	/// UpdateCantHit ever hides it here, and that hides the gauge alone.
	/// </summary>
	private void UpdateFriendPvPNameDisp()
	{
		if (m_target.ConditionCtrl.IsCantHit())
		{
			this.UpdateCantHit();
		}
		else if (!m_target.IsDead && (!m_isGaugeDisp || !isNameShow))
		{
			SetDisp(true);
		}
	}

	/// <summary>
	/// With BushCtrl, visibility follows IsVisibleCharacterUI and the blind range, and the gauge,
	/// name and icon are set one by one; without it, the HP timer decides.
	/// </summary>
	private void UpdateEnemyPvPNameDisp()
	{
		if (m_target.ConditionCtrl.IsCantHit())
		{
			this.UpdateCantHit();
		}
		else if (m_target.BushCtrl != null)
		{
			bool isActive = m_target.BushCtrl.IsVisibleCharacterUI;
			if (isActive)
			{
				isActive = IsShowForBlindSelf();
			}
			if (isActive != m_isGaugeDisp)
			{
				this.ShowGauge(isActive);
			}
			if (this.isNameShowMode && this.isNameShow != isActive)
			{
				this.ShowName(isActive);
			}

			ShowCondition(isActive);
		}
		else
		{
			this.UpdateDispTimer();
		}
	}

	private void UpdateCantHit()
	{
		// Only the gauge follows the can't-hit state; the name and condition icon are left as they
		// are.
		bool isActive = !m_target.ConditionCtrl.IsCantHit();
		if (this.m_isGaugeDisp != isActive)
		{
			ShowGauge(isActive);
		}
	}

	//Blind中は3m以内のみ表示（自キャラ以外を表示するのは、敵と味方に制限。オブジェクトはすべて表示
	private bool IsShowForBlindSelf()
	{
		// True unless the player's own character is blind. In that case only targets closer than 3
		// units pass: a distance of 2 gives 4 < 9 (shown), 4 gives 16 (hidden).
		var self = CharaManager.GetInstance().SelfObject;
		
		if (self == null || 
		    self.ConditionCtrl == null || 
		    !self.ConditionCtrl.IsBlind())
		{
			return true;
		}

		var distSelf = m_target.CachedTransform.position - self.CachedTransform.position;

		//近すぎればTrue 離れていてBlind中の自キャラ以外はFalse
		return (distSelf.sqrMagnitude < BtlCharacterHP.sqrBlindNameShowDistance);
	}

	private void ShowCondition(bool isShow)
	{
		conditionIconRoot.SetActive(isShow && !string.IsNullOrEmpty(displayIconName));
	}

	private void AttachConditionEvent(BattleData target)
	{
		if (target == null)
		{
			return;
		}
		target.ConditionCtrl.ActivateEvent += ConditionActivate;
		target.ConditionCtrl.DeactivateEvent += ConditionDeactivate;
	}

	private void DetachConditionEvent(BattleData target)
	{
		if (target == null)
		{
			return;
		}
		target.ConditionCtrl.ActivateEvent -= ConditionActivate;
		target.ConditionCtrl.DeactivateEvent -= ConditionDeactivate;
	}

	/// <summary>
	/// Creates the icon at most once, parented under the root with the prefab's scale and zero
	/// local position.
	/// </summary>
	private void MakeConditionIcon()
	{
		if (conditionIcon != null || conditionIconRoot == null)
		{
			return;
		}
		GameObject newIconObj = (GameObject)GameObject.Instantiate(this.conditionIconPrefab);
		newIconObj.transform.parent = conditionIconRoot.transform;
		newIconObj.transform.localScale = this.conditionIconPrefab.transform.localScale;
		newIconObj.transform.localPosition = Vector3.zero;
		this.conditionIcon = newIconObj.GetComponent<ConditionIcon>();
	}

	//ゲージ生成・自BattleDataエントリの状態情報を見る
	private void InitializeConditionIcon(BattleData target)
	{
		if (target.ConditionCtrl == null)
		{
			return;
		}

		// Stops at the first active condition that has a name-side icon; one icon object serves
		// all conditions.
		var conditions = target.ConditionCtrl.GetConditionActions();
		foreach (var condition in conditions)
		{
			var iconName = GetNameSideConditionIconName(condition.Key);
			if (condition.Value.IsActive() && !string.IsNullOrEmpty(iconName))
			{
				MakeConditionIcon();
				this.conditionIconSwitchLimit = 0;
				break;
			}
		}
	}

	/// <summary>
	/// Only creates the icon; the timer reset lets UpdateConditionIcon choose what to show on the
	/// next frame.
	/// </summary>
	private void ConditionActivate(ConditionAction id, ConditionBase condition)
	{
		if (this.conditionIcon == null)
		{
			var iconName = GetNameSideConditionIconName(id);
			if (!string.IsNullOrEmpty(iconName))
			{
				MakeConditionIcon();
				this.conditionIconSwitchLimit = 0;
			}
		}
	}
	/// <summary>
	/// Forces an immediate re-pick only when the removed condition's icon is the one on screen.
	/// CompareTo with a null name never returns 0, so conditions with no icon never match.
	/// </summary>
	private void ConditionDeactivate(ConditionAction id)
	{
		//生成中・表示中に関係なく、自エントリの全コンディション状態を参照し決める。
		if (displayIconName != null)
		{
			var iconName = GetNameSideConditionIconName(id);
			if (displayIconName.CompareTo(iconName) == 0)
			{
				this.conditionIconSwitchLimit = 0;
			}
		}
	}

	/// <summary>
	/// Returns null for missing data and for an empty name, so callers only need IsNullOrEmpty.
	/// </summary>
	private string /*nullable*/ GetNameSideConditionIconName(ConditionAction id)
	{
		ConditionVisualData data = DatabaseAsset.GetInstance().GetConditionVisualData(id);
		if (data == null || string.IsNullOrEmpty(data.nameSideIconName))
		{
			return null;
		}
		return data.nameSideIconName;
	}

	/// <summary>
	/// Every ConditionIconUpdatePitch seconds, moves to the next active icon after the one shown,
	/// wrapping to the first. Example with A, B, C all active: showing B, A becomes the fallback, B
	/// marks the search, C is taken. Showing C, nothing follows, so A is kept. A lone active
	/// condition keeps showing itself.
	/// </summary>
	private void UpdateConditionIcon()
	{
		if (this.m_target == null)
		{
			return;
		}
		if (this.conditionIcon == null)
		{
			return;
		}

		this.conditionIconSwitchLimit -= Time.deltaTime;
		if (this.conditionIconSwitchLimit < 0f)
		{
			// The timer restarts before the empty check, so an empty list is retried only after a
			// full pitch.
			this.conditionIconSwitchLimit = this.ConditionIconUpdatePitch;

			var conditions = this.m_target.ConditionCtrl.GetConditionActions();
			if (conditions.Count == 0)
			{
				// With no entries, the shown icon and its visibility stay as they are.
				return;
			}

			bool bDisplaySearching = false;
			string next = null;

			foreach (var condition in conditions)
			{
				var iconName = GetNameSideConditionIconName(condition.Key);
				if (!string.IsNullOrEmpty(displayIconName) && displayIconName.CompareTo(iconName) == 0)
				{
					// 表示している物と同じ場合はその次を探しに行く
					bDisplaySearching = true;
					if (condition.Value.IsActive())
					{
						var nextIcon = GetNameSideConditionIconName(condition.Key);
						if (!string.IsNullOrEmpty(nextIcon) && string.IsNullOrEmpty(next))
						{
							// 表示中のものと同じコンディションが見つかる前の最初にActiveなアイコンがあれば、そのアイコン
							next = nextIcon;
						}
					}
				} 
				else if (!condition.Value.IsActive())
				{
					// 探してないか、表示中と違うものなので、探している時のみアクティブでフィルター
					continue;
				}
				else if(!string.IsNullOrEmpty(iconName))
				{
					// 現在表示中のコンディションに比べて前にあるコンディション優先して代入
					if (bDisplaySearching)
					{
						next = iconName;
						break;
					}
					// 単に最初に見つけたコンディションを採用（次のメソッドで表示中のコンディションは同じ場合スキップ出来る）
					if (string.IsNullOrEmpty(next))
					{
						next = iconName;
					}
				}
			}

			if (!string.IsNullOrEmpty(next))
			{
				this.conditionIcon.SetConditionIcon(next);
				this.displayIconName = next;

				ShowCondition(true);
			}
			else
			{
				// No active condition has an icon, so the root is hidden and the next pick starts
				// from the first entry.
				this.displayIconName = null;

				ShowCondition(false);
			}
		}
	}
}
