/*
 * Drives one row of a quest order list. SetInfo stores a QuestOrderInfo, and UpdateView then looks
 * up that quest's param and the selected character to fill the child widgets: type icon,
 * shared-boss or normal-quest parts, name, new and clear badges, lock state, one-time bounty
 * icons, potential warning, population, banner, remaining time and stamina. It then re-lays out
 * the lower line-up and clears the room state. BtnClick forwards the stored quest id through
 * OnClick, and a reached time limit locks the button. StartPopAnimation redraws from the stored
 * info, so SetInfo should have run before it.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Quest;
using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;
public class OrdersListItem : GriffonBehaviour
{
    [SerializeField]
    private Animation anim;
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private OrdersListItemComplete completeGauge;
    [SerializeField]
    private OrdersListItemSharedMonster sharedMonster;
    [SerializeField]
    private GameObject collectClear;
    [SerializeField]
    private GameObject collectNew;
    [SerializeField]
    private UILabel numberLabel;
    [SerializeField]
    private GameObject collectOnceBounty;
    [SerializeField]
    private UISprite[] onceBountyItemSprites;
    [SerializeField]
    private GameObject collectUnlockDifficulty;
    [SerializeField]
    private GameObject collectPopulation;
    [SerializeField]
    private UILabel populationLabel;
    [SerializeField]
    private UILineUp lowerLineup;
    [SerializeField]
    private GameObject collectPotential;
    [SerializeField]
    private UILabel potentialLabel;
    [SerializeField]
    private GameObject potentialPosLimitedBoss;
    [SerializeField]
    private GameObject potentialPosNormal;
    [SerializeField]
    private GameObject dangerous;
    [SerializeField]
    private OrdersListItemBanner banner;
    [SerializeField]
    private UILabel staminaLabel;
    [SerializeField]
    private OrdersListItemRemainingTime remainingTime;
    [SerializeField]
    private GameButton button;
    [SerializeField]
    private GameObject collectPartsLimitedBossQuest;
    [SerializeField]
    private GameObject collectPartsNormalQuest;
    [SerializeField]
    private UISprite typeSprite;
    [SerializeField]
    private string mainSpriteName;
    [SerializeField]
    private string tutorialSpriteName;
    [SerializeField]
    private string bossSpriteName;
    [SerializeField]
    private string campaignSpriteName;
    [SerializeField]
    private string huntingFieldSpriteName;
    [SerializeField]
    private string pvpSpriteName;
    [SerializeField]
    private GameObject collectBattleRank;
    [SerializeField]
    private UISprite battleRankSprite;

    [SerializeField]
    private QuestListRoomState roomStateScript;

    [SerializeField]
    private Color potentialNormalColor = new Color( 61f, 18f, 16f );

    [SerializeField]
    private Color potentialDangerColor = new Color( 1f, 0, 0 );

    /// <summary>
    /// The cleared and uncleared colors tint the button sprite in SetState, chosen by whether the
    /// clear badge ended up active.
    /// </summary>
    [SerializeField]
    private Color clearedColor = new Color( 1f, 1f, 1f );

    [SerializeField]
    private Color unclearedColor = new Color( 1f, 1f, 1f );

    /// <summary>
    /// Starts as default(QuestOrderInfo) and is replaced on each SetInfo call; QuestId, MasterData,
    /// BtnClick and StartPopAnimation all read from it.
    /// </summary>
    private QuestOrderInfo _orderInfo = default( QuestOrderInfo );

    /// <summary>
    /// Raised by BtnClick with the stored quest id; with no subscriber a click does nothing.
    /// </summary>
    public event Action<QuestIdentifier> OnClick;


    public QuestIdentifier QuestId
    {
        get{ return _orderInfo._questId; }
    }


    public QuestTableItem MasterData
    {
        get{ return _orderInfo._masterData; }
    }


    /// <summary>
    /// Room state is hidden from creation until OnUpdateRoomState supplies a RoomInfo.
    /// </summary>
    private void Awake()
    {
        DisableRoomState();
    }


    /// <summary>
    /// Writes the index into a UILineUpItem on the same object, and silently does nothing when that
    /// component is absent.
    /// </summary>
    public void SetListIndex( int list_index )
    {
        var item = gameObject.GetComponent<UILineUpItem>();

        if( item == null )
        {
            return;
        }

        item.m_listIndex = list_index;
    }


    /// <summary>
    /// Replaces the stored info and redraws at once, so the row always reflects the latest info
    /// passed in.
    /// </summary>
    public void SetInfo( QuestOrderInfo info )
    {
        _orderInfo = info;

        UpdateView( _orderInfo );
    }


    public void BtnClick()
    {
        if( OnClick != null )
        {
            OnClick( _orderInfo._questId );
        }
    }


    public void SetButtonLock( bool isLock )
    {
        if( button != null )
        {
            button.SetButtonLock( isLock );
        }
    }


    private void UpdateView( QuestOrderInfo info )
    {
        // The param found here feeds the completion gauge, battle rank, state badges, bounty icons
        // and population sections below.
        var questParam = QuestParamManager.FindQuestParam( info._questId );
        var charaInfo  = Griffon.Models.UserInfoModel.Get().GetSelectedCharacter();

        SetType( info );

        var isExistOneceBounty = false;
        // A non-zero sharedMonsterId marks a shared-boss quest; this flag picks which part group
        // is visible and where the potential block is linked.
        var isSharedBoss       = info._masterData.sharedMonsterId != 0;

        if( collectPartsLimitedBossQuest != null )
        {
            collectPartsLimitedBossQuest.SetActive( isSharedBoss );
        }

        if( collectPartsNormalQuest != null )
        {
            collectPartsNormalQuest.SetActive( !isSharedBoss );
        }

        if( isSharedBoss )
        {
            if( sharedMonster != null )
            {
                sharedMonster.UpdateInfo( info );
            }
        }
        else
        {
            completeGauge.SetQuestParam( questParam );
            SetBattleRank( questParam._masterData );

            // 共有ボス以外は敵の数を表示する
            if( numberLabel != null )
            {
                // Boss quests hide the enemy count label, but its text is still refreshed so it is
                // current if it is shown later.
                numberLabel.enabled = ! info._masterData.is_boss;
                numberLabel.text    = info._masterData.number;
            }
        }

        var serverData = questParam != null ? questParam._serverData : null;

        SetQuestName( info._masterData );
        SetState( questParam );
        SetDisable( serverData );
        // The out flag produced here is passed on to SetPotential, so this call must come first.
        SetOnceBounty( questParam, out isExistOneceBounty );
        SetPotential( charaInfo, info, isSharedBoss, isExistOneceBounty );
        SetPopulation( questParam._masterData );
        SetBannerSprite( info._masterData );
        SetRemainingTime( info._masterData );
        SetStamina( info._masterData );
        // Runs after every section has toggled its objects, because the line-up lays out only the
        // children that are active at this point.
        lowerLineup.Reposition();

        // Each redraw clears the room state; OnUpdateRoomState has to be called again afterwards
        // to show a room.
        roomStateScript.SetRoomState( null );
    }


    public void UpdateStandByRoomSharedMonsterHp( int? hpRatio )
    {
        if( sharedMonster != null )
        {
            sharedMonster.UpdateStandByRoomSharedMonsterHp( hpRatio );
        }
    }


    /// <summary>
    /// The branches are tried in a fixed order and the first match wins: shared boss hides the
    /// icon, then boss, tutorial, campaign, PvP, main, and anything left is hidden. A tutorial
    /// quest is a story quest with quest_potential 0, and main means not a hunting field. For
    /// example, a story boss with potential 0 gets the boss sprite, and a hunting-field quest
    /// matching nothing else shows no icon.
    /// </summary>
    private void SetType( QuestOrderInfo info )
    {
        var isMainQuest         = ! info._masterData.is_huntingfield;
        var isSharedBossQuest   = info._masterData.sharedMonsterId != 0;
        var isTutorialQuest     = info._masterData.is_story && ( info._masterData.quest_potential == 0 );
        var isPvPQuest          = info._masterData.isNpcBattleQuest ;

        if( typeSprite != null )
        {
            // The area lookup runs only when there is a sprite to set, since the campaign check is
            // needed only here.
            var questArea           = QuestAreaLocationTableHelper.GetQuestAreaLocationData( info._masterData.areaId );
            var isCampaignQuest     = QuestAreaLocationTableHelper.IsGuildQuestArea( questArea );

            if( isSharedBossQuest )
            {
                typeSprite.enabled = false;
            }
            else if( info._masterData.is_boss )
            {
                typeSprite.enabled = true;
                UIUtility.SetSprite( typeSprite, bossSpriteName );
            }
            else if( isTutorialQuest )
            {
                typeSprite.enabled = true;
                UIUtility.SetSprite( typeSprite, tutorialSpriteName );
            }
            else if( isCampaignQuest )
            {
                typeSprite.enabled = true;
                UIUtility.SetSprite( typeSprite, campaignSpriteName );
            }
            else if( isPvPQuest )
            {
                typeSprite.enabled = true;
                UIUtility.SetSprite( typeSprite, pvpSpriteName );
            }
            else if( isMainQuest )
            {
                typeSprite.enabled = true;
                UIUtility.SetSprite( typeSprite, mainSpriteName );
            }
            else
            {
                typeSprite.enabled = false;
            }
        }
    }


    /// <summary>
    /// With server data, New shows when Unexplored is non-zero and Id has no value, and Clear shows
    /// when Unexplored is 0. Without server data both badges are hidden.
    /// </summary>
    private void SetState( QuestParam param )
    {
        var info = param._serverData;

        collectNew.SetActive(
            info != null &&
            info.Unexplored != 0 &&
            ! info.Id.HasValue
        );

        collectClear.gameObject.SetActive(
            info != null &&
            info.Unexplored == 0
        );

        if( button.m_spriteTarget != null )
        {
            // Uses activeInHierarchy, so while this row or any parent is inactive the uncleared
            // color is chosen even for a cleared quest.
            button.m_spriteTarget.color = collectClear.activeInHierarchy ? clearedColor : unclearedColor;
        }

        // The unlock marker applies only to quests below HARD, and shows when any child quest of
        // this quest has HARD difficulty.
        var isExistUnlockDifficulty = false;
        if( param._masterData.difficulty < DIFFICULTY.HARD )
        {
            var childrenQuests = QuestTableHelper.GetChildrenQuest( QuestId );
            isExistUnlockDifficulty = childrenQuests.Find( obj => obj.difficulty == DIFFICULTY.HARD ) != null;
        }

        if( collectUnlockDifficulty != null )
        {
            collectUnlockDifficulty.SetActive( isExistUnlockDifficulty );
        }
    }


    /// <summary>
    /// The first count sprites are shown, all with the same item sprite, and the rest are hidden.
    /// For example, count 2 with four sprites shows slots 0 and 1 and hides 2 and 3; a count larger
    /// than the array simply shows every slot.
    /// </summary>
    private void SetOnceBounty( QuestParam param, out bool isExist )
    {
        var onceBountyItem = QuestParamManager.GetPickupOnceBountyItem( param );
        if( onceBountyItem == null )
        {
            isExist = false;
            collectOnceBounty.SetActive( false );
        }
        else
        {
            isExist = true;
            collectOnceBounty.SetActive( true );

            var objMax = onceBountyItemSprites.Length;
            // Reads code.Value, so the pickup item needs a code whenever it is non-null.
            var spriteName = QuestParamManager.GetPickupOnceBountyItemSpriteName( onceBountyItem.code.Value );
            UISprite spr = null;
            for( var i = 0; i < objMax; i++ )
            {
                spr = onceBountyItemSprites[i];
                if( i < onceBountyItem.count )
                {
                    spr.cachedGameObject.SetActive( true );
                    spr.spriteName = spriteName;
                }
                else
                {
                    spr.cachedGameObject.SetActive( false );
                }
            }
        }
    }


    /// <summary>
    /// A quest is locked only when server data exists and reports Disabled; with no server data
    /// every button is unlocked.
    /// </summary>
    private void SetDisable( QuestInfo info )
    {
        bool isLock = (info != null) ? info.Disabled : false;
        // GameButtonを使ってない親も含めて全てのGameButton小要素にイベント送信準備
        GameButton[] button_root_array = this.gameObject.GetComponentsInChildren<GameButton>();
        foreach( GameButton button_root in button_root_array )
        {
            button_root.SetButtonLock( isLock );
        }

        // ButtonSpriteChange拡張をしているクエスト画面はその処理を呼ぶ
        ButtonSpriteChange[] button_sprites_array = this.gameObject.GetComponentsInChildren<ButtonSpriteChange>() as ButtonSpriteChange[];
        foreach( ButtonSpriteChange button_sprites in button_sprites_array )
        {
            button_sprites.SetButtonLock( isLock );
        }


        // 透明なボタンにセットされているので
        // GameButtonで書かれていないタッチで元々呼ばれてしまう
        // イベントをここで止める必要があるのでセットする。
        button.SetButtonLock( isLock );
    }


    private void SetQuestName( QuestTableItem info )
    {
        if( nameLabel != null )
        {
            nameLabel.text = info.questName;
        }
    }


    /// <summary>
    /// Danger means the quest potential is at least 5 above the character's: character 20 against
    /// quest 25 is danger, while quest 24 is normal. The danger mark and label color follow this
    /// flag.
    /// </summary>
    private void SetPotential( CharacterInfo chara, QuestOrderInfo info, bool isSharedBoss, bool isExistOneceBounty )
    {
        var isDanger = ( chara.Potential + 5 ) <= info._masterData.quest_potential;

        potentialLabel.text = info._masterData.quest_potential.ToString();
        potentialLabel.color = isDanger ? potentialDangerColor : potentialNormalColor;
        dangerous.SetActive( isDanger );

        var linkobj = isSharedBoss ? potentialPosLimitedBoss : potentialPosNormal;
        // Re-links the potential block under the anchor for the current layout, because
        // shared-boss and normal rows place it differently.
        Griffon.Utility.LinkObject( linkobj, collectPotential );
    }


    /// <summary>
    /// Population is visible only when the quest has a battle rank, matching SetBattleRank, and its
    /// label is filled from a string-table format even while hidden.
    /// </summary>
    private void SetPopulation( QuestTableItem info )
    {
        if( collectPopulation == null )
        {
            return;
        }

        collectPopulation.SetActive( info.battleRank.HasValue );

        populationLabel.text = string.Format( StringTableHelper.GetStringData( 65u, 37u ), info.population );
    }


    private void SetBattleRank( QuestTableItem info )
    {
        if( collectBattleRank == null )
        {
            return;
        }

        collectBattleRank.SetActive( info.battleRank.HasValue );

        if( info.battleRank.HasValue )
        {
            // The sprite name is the rank value converted to text, so the atlas needs a sprite
            // named after each rank value.
            battleRankSprite.spriteName = info.battleRank.Value.ToString();
        }
    }
    
    
    private void SetBannerSprite( QuestTableItem info )
    {
        if( banner != null )
        {
            banner.SetQuest( info );
        }
    }


    private void SetStamina( QuestTableItem info )
    {
        if( staminaLabel == null )
        {
            return;
        }

        staminaLabel.text = info.staminaCost.ToString();
    }


    /// <summary>
    /// Unsubscribing before subscribing keeps exactly one handler attached, however many times the
    /// view is redrawn.
    /// </summary>
    private void SetRemainingTime( QuestTableItem info )
    {
        if( remainingTime == null || info == null )
        {
            return;
        }

        remainingTime.SetQuest( info.questId );
        remainingTime.OnReachedTimeLimit -= OnReachedTimeLimit;
        remainingTime.OnReachedTimeLimit += OnReachedTimeLimit;
    }


    /// <summary>
    /// Once the countdown ends, the row's button is locked so the quest can no longer be chosen.
    /// </summary>
    private void OnReachedTimeLimit( UIRemainingTime component )
    {
        SetButtonLock( true );
    }


    public void DisableRoomState()
    {
        roomStateScript.DisableRoomState();
    }


    public void OnUpdateRoomState( RoomInfo info )
    {
        roomStateScript.SetRoomState( info );
    }


    /// <summary>
    /// Playback starts before the redraw, and the callback, if given, is attached to the returned
    /// ActiveAnimation and receives this item when it finishes.
    /// </summary>
    public void StartPopAnimation( Action<OrdersListItem> onFinished )
    {
        var activeAnim = ActiveAnimation.Play( anim, AnimationOrTween.Direction.Forward );
        UpdateView( _orderInfo );
        if( onFinished != null )
        {
            activeAnim.onFinished = (ActiveAnimation activeanim ) => {
                onFinished( this );
            };
        }
    }
}
