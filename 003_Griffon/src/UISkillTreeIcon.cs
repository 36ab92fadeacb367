/*
 * One skill-node button in the tree. Setup records the generation, the message target and the
 * node, sets the awakening markers, then calls UpdateIcon. UpdateIcon fills the icon, the level
 * texts and the button sprite, then calls UpdateDisplay, which toggles the selection frame, equip
 * marker, unlearnt filter and level block from the node's flags. OnUpdateIcon redoes everything,
 * while OnUpdateSelectIcon and OnOpen redo only the visibility part. A click sends OnTreeIconClick
 * with the node to the target, plays a sound effect and restarts the push animation.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;

public class UISkillTreeIcon : GriffonBehaviour
{
	// 世代
	public int Generation { get; private set; }


	//------------------------------------------------------
	//プロパティ

	[SerializeField]
	private UISkillIcon SkillIcon = null;			// スキルアイコン
	[SerializeField]
	private UISprite ButtonSprite = null;
	[SerializeField]
	private UISprite EquipIcon = null;				// アイコンのスプライトのみだと解りづらいので。。
	[SerializeField]
	private GameObject LevelRoot = null;
	[SerializeField]
	private UILabel LevelLabel = null;				// レベル表示「10 / 20」
	[SerializeField]
	private UILabel AbilityPlusLevelLabel = null;	// アビリティ付加レベル表示「+1」
	[SerializeField]
	private UISprite nonLearntFilter = null;		// 未習得スキル オーラ

	[SerializeField]
	private Color NormalLevelColor = new Color(1f, 1f, 1f);
	[SerializeField]
	private Color MaxLevelColor    = new Color(0.3f, 0.9f, 0.09f);

	[SerializeField]
	private int m_seID = 10001;
	[SerializeField]
	private int m_sePrefabValue = 0;
	[SerializeField]
	private float m_seVolume = 1.0f;

	[SerializeField]
	private TweenScale pushScaleAnim = null;

	[SerializeField]
	private string nonLearntSpriteName = null;
    [SerializeField]
    private string NormalButtonSpriteName = null;
    [SerializeField]
    private string EquipedButtonSpriteName = null;

	[SerializeField]
	private UISprite SelectedFrameSprite = null;
	

	[SerializeField]
	private GameObject awakeRoot = null;
	[SerializeField]
	private UISprite iconAwake = null;
	[SerializeField]
	private UISprite iconCanAwake = null;
	//------------------------------------------------------
	//内部変数
	public BuildupSkillNode skillNode { get; private set; }
	GameObject messageTargetObject{ get; set; }

	//------------------------------------------------------
	//事前にコールしてください
	public void Setup(int _generation, GameObject _messageTargetObject, BuildupSkillNode _skillNode)
	{
		// The push animation is reset even when the node turns out to be null.
		pushScaleAnim.Reset();

		if (_skillNode == null)
		{
			Logger.Error ("UISkillTreeIcon : node is null");
			// A null node returns before Generation, the target or the node are stored.
			return ;
		}

		Generation = _generation;

		messageTargetObject = _messageTargetObject;

		skillNode = _skillNode;

		// 開放可能問題
		if (awakeRoot != null)
		{
			awakeRoot.SetActive(_skillNode.ExSkillNode != null);
		}
		if (iconAwake != null)
		{
			iconAwake.cachedGameObject.SetActive(_skillNode.ExSkillNode != null && _skillNode.ExSkillNode.IsLearnt);
		}
		if (iconCanAwake != null)
		{
			iconCanAwake.cachedGameObject.SetActive(_skillNode.ExSkillNode != null && !_skillNode.ExSkillNode.IsLearnt);
		}
		
		
		UpdateIcon();
	}

	//System.Message
	//------------------------------------------------------
	public void OnUpdateIcon()
	{
		UpdateIcon();
	}

	//System.Message
	//------------------------------------------------------
	public void OnUpdateSelectIcon()
	{
		UpdateDisplay();
	}

	void UpdateIcon()
	{
		SkillIcon.SetSkillIconID( skillNode.NowLevelData().skillData.icon_id );

        // Level 0 leaves the label blank. Otherwise, for example, level 3 of 10 is formatted with
        // 3 and 10 in the normal colour, and a node at its maximum level uses MaxLevelColor.
        if (skillNode.Level != 0)
        {
            LevelLabel.text	= string.Format( StringTableHelper.GetStringData( (int)eStrGROUP.UI, (int)eSKILL_TREE_STR.LEVEL_AND_LEVEL_MAX ), skillNode.Level, skillNode.MaxLevel);    // レベル表示
            if (skillNode.IsMaxLevel)// MAXレベルならMAXレベル用の色を使用
            {
                this.LevelLabel.color = MaxLevelColor;
            }
            else
            {
                this.LevelLabel.color = NormalLevelColor;
            }
        }
        else
        {
            LevelLabel.text = string.Empty;
        }

        //アビリティスキルの原子を表示する場合すうじ等を設定
        if (skillNode.IsLearnt == true && skillNode.PlusSkillLevel != 0)
        {
            //1以上であれば表示（12/06/06時点未習得状態では原子数は0で表示する様に）
            AbilityPlusLevelLabel.text = string.Format(StringTableHelper.GetStringData((int)eStrGROUP.UI, (int)eSKILL_TREE_STR.LEVEL_PLUSLEVEL), skillNode.PlusSkillLevel);
        }
        else
        {
            //0以下原子表示数固定のため数字等はOFF
            AbilityPlusLevelLabel.text = string.Empty;
        }

        // 習得前のボタンアイコン
        if (skillNode.IsLearnt == false)
        {
            this.ButtonSprite.spriteName = nonLearntSpriteName;
        }
        else if (skillNode.IsEquip == false)
        {
            this.ButtonSprite.spriteName = NormalButtonSpriteName;
        }
        else
        {
            this.ButtonSprite.spriteName = EquipedButtonSpriteName;
        }

        UpdateDisplay();
	}

	void UpdateDisplay()
	{
		// 選択中ならフレーム
		this.SelectedFrameSprite.cachedGameObject.SetActive( skillNode.IsNowViewing );

		// 装着中ならアイコン
		EquipIcon.cachedGameObject.SetActive( skillNode.IsEquip );

		// 未習得ならオーラ
		this.nonLearntFilter.cachedGameObject.SetActive( skillNode.IsLearnt == false );

        // 習得済みならレベル表示用のテキストウィジェットを表示
        this.LevelRoot.SetActive(skillNode.IsLearnt);
	}

	void OnOpen()
	{
		UpdateDisplay();
	}

	void OnIconClick()
	{
		// The click is reported before the sound effect, so the receiver sees the node even when
		// no sound plays.
		messageTargetObject.SendMessage("OnTreeIconClick", skillNode);

		// SE
		if(MonoInstance<SoundManager>.GetInstance() != null)
		{
			int seId = SoundManager.SEID(m_seID, this.m_sePrefabValue);
			if(seId != 0)
			{
				SoundManager.OneShotSE(seId, this.m_seVolume, 1.0f, false, this.gameObject.transform.position, ((Object)gameObject).name);
			}
		}

		// Resetting before Play makes repeated clicks restart the scale animation from the
		// beginning.
		pushScaleAnim.Reset();
		pushScaleAnim.Play(true);
	}
}
