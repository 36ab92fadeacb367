/*
 * Holds the user's total damage, ranking and area code for shared-monster quests, fetched from
 * GetSharedMonsterQuestListInfoAsync. Request sends at most one call per throttle window set from
 * ModelConstants.UT_SharedMonsterQuestListInfo, and inside the window it only raises OnChange with
 * the stored values. It opens no waiting window and takes no completion callback, so OnChange is
 * the only way listeners learn of new data.
 */
using System;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    /// <summary>
    /// 討伐戦のランキング取得情報を管理するモデル
    /// </summary>
    public class SharedMonsterQuestListInfoModel : IDisposable, IModel
    {
        /// <summary>
        /// MinValue lets the first Request, and the first one after Reset, reach the server.
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;
        /// <summary>
        /// Constructor
        /// </summary>
        public SharedMonsterQuestListInfoModel()
        {
        }

        public event Action<SharedMonsterQuestListInfoModel> OnChange;

        /// <summary>
        /// ユーザーのトータルダメージ
        /// </summary>
        public int Damage { get; private set; }
        /// <summary>
        /// ユーザーのトータルランク
        /// </summary>
        public int Ranking { get; private set; }
        /// <summary>
        /// エリアコード
        /// </summary>
        public int AreaCode { get; private set; }

        /// <summary>
        /// Disposes is called
        /// </summary>
        public void Dispose()
        {
            OnChange = null;
        }

        /// <summary>
        /// Refresh this instance.
        /// </summary>
        public void Refresh()
        {
            if(OnChange != null)
            {
                OnChange(this);
            }
        }

        /// <summary>
        /// Save this instance.
        /// </summary>
        public void Save()
        {
        }

        public void Reset()
        {
            // Damage, Ranking and AreaCode keep their values; only the window is cleared, so the
            // next Request is sure to fetch.
            timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// データ取得を要求する
        /// </summary>
        public void Request()
        {
            // Inside the window no call is made and listeners receive the values already held.
            if (timeCanBeRequested > DateTime.Now)
            {
                Refresh();
                return;
            }
            
            // The window opens when the call is sent, so repeated calls while it is pending stay
            // on the cached branch.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_SharedMonsterQuestListInfo);

            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetSharedMonsterQuestListInfoAsync()
                .OnComplete(t =>
                    {
                        // An incomplete task leaves the stored values as they were and raises
                        // nothing.
                        if (!t.IsCompleted)
                        {
                            return;
                        }

                        // Values are stored before Refresh so OnChange handlers read the new
                        // numbers.
                        UpdateInfo(t.Result);

                        Refresh();
                    }
                );
            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
        }

        private void UpdateInfo(GetSharedMonsterQuestListInfoResponse res)
        {
            Damage = res.Damage;
            Ranking = res.Ranking;
            AreaCode = res.AreaCode;
        }

        //---------------------------------------------
        #region Static Method
        //---------------------------------------------
        public static SharedMonsterQuestListInfoModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<SharedMonsterQuestListInfoModel>("SharedMonsterQuestListInfo");
        }
        #endregion
        //---------------------------------------------

    }
}
