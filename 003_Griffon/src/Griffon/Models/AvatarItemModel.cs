/*
 * Keeps the avatar item codes the player owns, plus free-for-first flags for face, hairstyle and
 * hair color, all fetched from the web API, and sends avatar changes back to it. Both request
 * methods start a task first and then open the waiting window. On success they store the result,
 * close the window and call the caller's callback, then raise OnChange through Refresh. On error
 * only the caller's callback runs, and this class does not close the window.
 */
using System;
using System.Collections.Generic;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;
using GriffonData;

namespace Griffon.Models
{
    public class AvatarItemModel : IDisposable,IModel
    {
        public event System.Action<AvatarItemModel> OnChange;
        public event System.Action OnUpdateAvatar;

        public List<int> HasAvatarItems = new List<int>();
        private bool freeForFirstFace = false;
        private bool freeForFirstHairStyle = false;
        private bool freeForFirstHairColor = false;

        public AvatarItemModel(){}

        /// <summary>
        /// One shared instance lives in the Database under the key "AvatarItemModel".
        /// </summary>
        public static AvatarItemModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<AvatarItemModel>("AvatarItemModel");
        }

        public void RequestAvatarItemUpdate(Action<AvatarItemModel> OnComplete, Action OnError)
        {
            GWAPIInterface interface_ = NetworkManager.GetInstance().Web.Interface;
            Task task = interface_.GetAvatarItemsAsync().OnComplete(t =>
            {
                // A task that ends without completing leaves the owned list and flags unchanged
                // and calls neither callback.
                if (!t.IsCompleted)
                    return;
                // The list is replaced rather than appended to, so codes missing from the new
                // result disappear.
                HasAvatarItems = new List<int>();
                HasAvatarItems.AddRange(t.Result.AvatarItemCodes);
                freeForFirstFace = t.Result.FreeForFirstFace;
                freeForFirstHairStyle = t.Result.FreeForFirstHairstyle;
                freeForFirstHairColor = t.Result.FreeForFirstHaircolor;
                CommunicationWaiting.CloseWnd();
                OnComplete(this);
                Refresh();
            }).OnErrorAsOne(obj =>
            {
                OnError();
            });
            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// アバターがデフォルトアイテムかをチェック
        /// </summary>
        public bool IsFreeForFirst(AVATAR_PART part)
        {
            if(part == AVATAR_PART.FACE)
            {
                return freeForFirstFace;
            }
            else if(part == AVATAR_PART.HAIRSTYLE)
            {
                return freeForFirstHairStyle;
            }
            else if(part == AVATAR_PART.HAIRCOLOR)
            {
                return freeForFirstHairColor;
            }
            // Any other part logs an error and is treated as not free.
            Logger.Error("AvatarItemModel : FreeForFirst Flag NotFound" + part);
            return false;
        }

        // 現在使用しているアバターを取得するパーツ・リスト
        public List<int> GenerateNowPartList()
        {
            // Builds the codes of the selected character's current face, hairstyle and hair color,
            // in that order. Each slot number is mapped through the item table for the character's
            // gender.
            var info = UserInfoModel.Get().GetSelectedCharacter();
            var gender = (GENDER)info.Gender;

            List<int> list = new List<int>();

            AvatarItemTableData resultFace = AvatarItemTableHelper.GetAvatarItemInfoFromSlot(gender, AVATAR_PART.FACE, (uint)info.Face);
            list.Add(resultFace.code);

            AvatarItemTableData resultHair = AvatarItemTableHelper.GetAvatarItemInfoFromSlot(gender, AVATAR_PART.HAIRSTYLE, (uint)info.Hairstyle);
            list.Add(resultHair.code);

            AvatarItemTableData resultHairColor = AvatarItemTableHelper.GetAvatarItemInfoFromSlot(gender, AVATAR_PART.HAIRCOLOR, (uint)info.Haircolor);
            list.Add(resultHairColor.code);

            return list;
        }

        /// <summary>
        /// The argument order here is hairstyle, hair color, face, unlike the face-first list from
        /// GenerateNowPartList.
        /// </summary>
        public void RequestSetAvatarItems(int hairStyleCode, int hairColorCode, int faceCode, Action<bool> OnFinish)
        {
            GWAPIInterface interface_ = NetworkManager.GetInstance().Web.Interface;
            Task task = interface_.SetAvatarItemsAsync(hairStyleCode, hairColorCode, faceCode).OnComplete(t =>
            {
                if (!t.IsCompleted)
                    return;
                // User and character info are updated before OnFinish runs, and OnUpdateAvatar
                // fires after OnFinish.
                UserInfoModel.Get().UpdateUserInfo(t.Result.UserInfo);
                UserInfoModel.Get().UpdateCharacterInfo(t.Result.CharacterInfo);
                CommunicationWaiting.CloseWnd();
                OnFinish(true);
                if (OnUpdateAvatar != null)
                    OnUpdateAvatar();
                Refresh();
            }).OnErrorAsOne(obj =>
            {
                OnFinish(false);
            });
            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        #region Model
        #region IDisposable
        public void Dispose()
        {}
        #endregion

        #region Communication
        public void Refresh()
        {
            if (OnChange != null)
                OnChange(this);
        }

        public void Save()
        {}

        /// <summary>
        /// Clears the data without raising OnChange.
        /// </summary>
        public void Reset()
        {
            HasAvatarItems.Clear();
            freeForFirstFace = false;
            freeForFirstHairStyle = false;
            freeForFirstHairColor = false;
        }

        /// <summary>
        /// Makes no network call; it only re-announces the current data.
        /// </summary>
        public void Request()
        {
            Refresh();
        }
        #endregion
        #endregion
    }
}
