/*
 * Holds the quick respawn state sent with the player's death: remaining and maximum quick
 * respawns, coins, the currency needed and owned, the next respawn time and the coin consumption
 * mode. OnDead fills the state and OnRespawn clears the respawn time, and each then fires
 * OnChange. The model subscribes to no network events itself; it is fed only through these two
 * calls.
 */
using UnityEngine;
using System;
using Griffon.mission_protocol;

namespace Griffon.Models
{
    public class PvPRespawnModel : IDisposable, IModel
    {

        public event Action<PvPRespawnModel> OnChange;

        public uint LastQuickRespawnCount { get; private set; }
        public uint MaxQuickRespawnCount { get; private set; }

        public uint CoinNum { get; private set; }
        public uint RespawnNeedCp { get; private set; }
        public uint Cp { get; private set; }

        public GameTime NextRespawnTime { get; private set; }
       
        //後述のCanQuickRespawnと違いこちらはコインを持っているかだけを判定 Cp消費による復活考慮せず
        public bool IsExistCoin { get { return CoinNum != 0; } }
     
        //リスポーン可能かどうか
        public bool CanQuickRespawn
        {
            get
            {
                // 復活リミットに達したら復活不可能
                if (LastQuickRespawnCount <= 0)
                    return false;

                // Once a quick respawn remains, either one coin or enough currency allows it. With
                // 0 coins and 30 owned against 50 needed the result is false; with 50 owned it is
                // true.
                return CoinNum > 0 || !(Cp < RespawnNeedCp);
            }
        }

        public enum_respawn_coin_consumption_mode RespawnCoinConsumptionMode { get; private set;}
        public bool IsFreeRespawn { get { return RespawnCoinConsumptionMode == enum_respawn_coin_consumption_mode.RSCCM_FREE; } }

        public static PvPRespawnModel Myself
        {
            get { return Database.GetInstance().GetModel<PvPRespawnModel>(typeof(PvPRespawnModel).Name); }
        }

        public PvPRespawnModel()
        {

        }

        public void Dispose()
        {

        }

        public void Refresh()
        {
            if (OnChange != null)
            {
                OnChange(this);
            }
        }

        public void Save()
        {

        }
        public void Reset()
        {
           
        }

        public void OnDead(ref respawn_param_struct param)
        {
            LastQuickRespawnCount = param.last_respawncount;
            MaxQuickRespawnCount  = param.max_respawncount;

            CoinNum           = param.coinnum;
            RespawnNeedCp     = param.respawn_need_stone;
            Cp                = param.stone;

            NextRespawnTime = GameTime.ConvertFromServer(param.respawntime);
            // The server's mode is cast through int to the client enum, so both must use the same
            // numbering.
            RespawnCoinConsumptionMode = (enum_respawn_coin_consumption_mode)((int)param.coin_consumption_mode);

            Refresh();
        }

        public void OnRespawn()
        {
            // Null marks that no respawn is pending.
            NextRespawnTime = null;
            Refresh();
        }
    }
}
