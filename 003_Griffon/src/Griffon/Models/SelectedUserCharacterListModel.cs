/*
 * Fetches and caches the character list of one selected user. Request calls GetCharacterInfosAsync
 * unless the same user was last loaded and the throttle window is still open. On success it stores
 * the user id, copies the returned list into CharacterList and raises OnChange. Callers read
 * CharacterList from an OnChange handler; it stays null until the first successful reply. Reset
 * empties the list and clears the window, and Get returns the shared instance from Database.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    /// <summary>
    /// 選択したユーザーの使用キャラ情報を管理するモデル
    /// </summary>
    public class SelectedUserCharacterListModel : IDisposable, IModel
    {
        /// <summary>
        /// Id of the user whose characters CharacterList holds; it is set only on success, so a
        /// failed request does not mark that user as loaded.
        /// </summary>
        private int SelectUserID;
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectedUserCharacterListModel()
        {
        }

        public event Action<SelectedUserCharacterListModel> OnChange;

        /// <summary>
        /// キャラ情報ＩＮＦＯ一覧
        /// </summary>
        public List<CharacterInfo> CharacterList { get; private set; }

        /// <summary>
        /// Disposes is called
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Refresh this instance.
        /// </summary>
        public void Refresh()
        {
            if (OnChange != null)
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
            // CharacterList is null before the first successful reply, hence the check.
            if (CharacterList != null)
                CharacterList.Clear();

            timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// データ取得を要求する
        /// </summary>
        public void Request(int user_id)
        {
            //同じキャラをリクエストしていたら 処理を行わない
            if (SelectUserID == user_id && timeCanBeRequested > DateTime.Now)
            {
                // The cached branch raises only OnChange; this method has no separate completion
                // callback.
                Refresh();
                return;
            }

            // The window restarts at send time. For example, if user 5 was loaded at time t and
            // user 7 is requested at t+5s, the ids differ, so the request goes out and the window
            // starts again from t+5s.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_CharacterInfos);

            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetCharacterInfosAsync(null, user_id)
                .OnComplete(t =>
                    {
                        if (!t.IsCompleted)
                        {
                            return;
                        }
                        // The id, the list and the event change together, so an OnChange handler
                        // always sees the characters of SelectUserID.
                        SelectUserID = user_id;
                        UpdateList(t.Result.CharacterInfos);
                        CommunicationWaiting.CloseWnd();

                        Refresh();
                    }
                );
            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        public void UpdateList(List<CharacterInfo> list)
        {
            // Builds a new list from the response, so later changes to the response's list do not
            // reach CharacterList; the CharacterInfo elements themselves are shared.
            CharacterList = new List<CharacterInfo>(list);            
        }
        #region Private Property

        /// <summary>
        /// End of the throttle window; it is checked together with SelectUserID, so it only helps
        /// repeat requests for the same user.
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;

        #endregion

        //---------------------------------------------
        #region Static Method
        //---------------------------------------------
        public static SelectedUserCharacterListModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<SelectedUserCharacterListModel>("SelectedUserCharacterList");
        }
        #endregion
        //---------------------------------------------

    }
    
}
