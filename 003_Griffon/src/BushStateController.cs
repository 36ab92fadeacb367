/*
 * Tracks which bush a character is in and updates how it is drawn for the local player.
 * BushEventController calls StayBush during trigger contact. For a locally controlled character,
 * each FixedUpdate writes that ID, or 0 if none arrived, into privateFlag and then clears it. The
 * rest of FixedUpdate compares the character's and the local player's bush numbers with the last
 * values seen. Only when one has changed does it tint teammates, or hide or show enemies.
 */
using Game.Manager;
using UnityEngine;

public class BushStateController : MonoBehaviour
{
    private BattleData battleData;
    
    private int stayBushID = 0;
    /// <summary>
    /// Starts at 255 so that, for any bush number other than 255, the first FixedUpdate after Start
    /// or Restart applies the visual state.
    /// </summary>
    private byte lastBushNumber = 255;
    private byte lastSelfBushNumber = 255;

    public bool IsVisibleCharacterUI
    {
        get;
        private set;
    }

	// Use this for initialization
	void Start () {
        battleData = gameObject.GetComponent<BattleData>();
	}


    public void Restart() {
        lastBushNumber = 255;
        lastSelfBushNumber = 255;
        IsVisibleCharacterUI = false;
        stayBushID = 0;
    }

    public void StayBush(BushEventController bush)
    {
        stayBushID = bush.bushID;
    }

    private void UpdateBushNumber()
    {
        // stayBushID is cleared after each write, so the number falls back to 0 in the first step
        // in which no bush trigger reported.
        if (stayBushID != 0)
        {
            battleData.privateFlag.SetBushNumber((byte)stayBushID);
        }
        else
        {
            battleData.privateFlag.SetBushNumber(0);
        }
        stayBushID = 0;
    }

	public void FixedUpdate () {
        if(CharaManager.GetInstance().IsUnderControl(battleData.ObjectID)){
            UpdateBushNumber();
        }

        MaterialWhiteBlink materialColorControl = battleData.MaterialColorControl;
        if (materialColorControl == null)
        {
            return;
        }

        if (battleData.IsDestructionObject)
        {
            return;
        }
        BattleData self = CharaManager.GetInstance().SelfObject;
        if (self == null)
            return;

        //プレイヤーはつねににフラグを立てる
        IsVisibleCharacterUI = IsWatchedByOther(self);
        byte currentBushNumber = battleData.privateFlag.GetBushNumber();

        // Teammates get the bush tint only if they are player characters, and only when their bush
        // number has changed.
        if (battleData.TeamId == self.TeamId)
        {
            //同じチーム==自分自身かフレンド

            //現在どこに住んでいるか
            //更新されてない=非表示
            //水晶茂みにいるキャラを見分けるトコ.
            if (battleData.IsPlayer && currentBushNumber != lastBushNumber)
            {
                //水晶茂みにいる
                if (currentBushNumber != 0)
                {
                    materialColorControl.SetBushColor();
                }
                else
                {
                    //水晶茂みにいない
                    materialColorControl.ResetBushColor();
                }
                lastBushNumber = currentBushNumber;
            }
        }
        else
        { 
            //敵はこちら
            //PO_L#04832 修正(PO_L#04828 と同様)
            byte selfBushNumber = self.privateFlag.GetBushNumber();
            //位置関係に更新があったか
            //自分と茂みがともに更新されていないと無表示
            if ((lastSelfBushNumber != selfBushNumber) || (currentBushNumber != lastBushNumber))
            {
                // An enemy in a bush is shown only when IsWatchedByOther passes, which here means
                // the local player is in the same bush; enemy players get the bush tint instead.
                // Outside a bush, players lose the tint and other characters are shown.
                if (currentBushNumber != 0)
                {
                    if(IsVisibleCharacterUI)
                    {
                        if (battleData.IsPlayer)
                        {
                            materialColorControl.SetBushColor();
                        }
                        else
                        {
                            materialColorControl.ShowBushEnemy(true);
                        }
                    }
                    else
                    {
                        materialColorControl.ShowBushEnemy(false);
                    }
                }
                else
                {
                    if (battleData.IsPlayer)
                    {
                        materialColorControl.ResetBushColor();
                    }
                    else
                    {
                        materialColorControl.ShowBushEnemy(true);
                    }
                }
                
                // Both last values update together, so a change in either position triggers one
                // re-evaluation.
                lastBushNumber = currentBushNumber;
                lastSelfBushNumber = selfBushNumber;
            }
        }
    }
    public bool IsWatchedByOther(BattleData watcher)
    {
        // Visible when the watched character is outside any bush, is on the watcher's team, or is
        // in the same bush as the watcher. Example: an enemy in bush 3 is visible to a watcher in
        // bush 3, but not to one in bush 0 or bush 5.
        byte watchedPlayerBushNumber = battleData.privateFlag.GetBushNumber();
        if (watchedPlayerBushNumber == 0)
        {
            return true;
        }
        if (watcher.TeamId == battleData.TeamId)
        {
            return true;
        }

        return watcher.privateFlag.GetBushNumber() == watchedPlayerBushNumber;
    }
}
