/*
 * Holds the selected character's learnt skills as a list of code-and-level pairs, which is filled
 * from server skill info and looked up by the skill screen. A full list from the server replaces
 * the contents. A single learnt or levelled skill is merged in and announced through
 * OnChangeSkill. The level-up and reset requests go through the web interface. After they succeed,
 * the model updates the user, item and skill models, and it raises OnChange through Refresh so
 * that listeners can redraw.
 */
using Solleren.Griffon.Network;
using Game;
using Game.Manager;
using System;
using System.Collections.Generic;
using System.Linq;
using Griffon.Models;
using SkillInfo = Solleren.Griffon.Network.SkillInfo;

namespace Griffon.Models
{
    /// <summary>
    /// スキル画面で使用するモデル.
    /// </summary>
    public class LearntSkillModel : IDisposable, IModel
    {
        /// <summary>
        /// キャラクターが覚えているスキル.
        /// </summary>
        public class LearntSkill
        {
            /// <summary>
            /// Both fields are filled from the server info by the same routine that later updates
            /// them in place.
            /// </summary>
            public LearntSkill(SkillInfo info)
            {
                this.UpdateSkill(info);
            }

            public uint masterSkillCode { get; private set; }

            public int level { get; private set; }

            public void UpdateSkill(SkillInfo info)
            {
                // The server code is narrowed to uint here. Lookups then compare it either as uint
                // or widened back to long.
                this.masterSkillCode = (uint)info.MasterSkillCode;
                this.level = info.MasterSkillLevel;
            }
        }

        public event System.Action<LearntSkillModel> OnChange;

		public event Action<LearntSkill> OnChangeSkill;

        /// <summary>
        /// Resolves the shared instance from the Database singleton under the key
        /// "LearntSkillModel", so every caller sees the same list.
        /// </summary>
        public static LearntSkillModel Myself {
            get {
                return SingletonClass<Database>.GetInstance().GetModel<LearntSkillModel>("LearntSkillModel");
            }
        }

		/// <summary>
		/// Stays null until UpdateCharacterSkillList is first called.
		/// </summary>
		private List<LearntSkill> CharacterSkills { get; set; }

        // キャラクタースキル情報を更新
        public void UpdateCharacterSkillList(List<SkillInfo> list)
		{
			// Reuses the existing list instance so that references handed out by
			// GetSelectedCharacterSkill stay the same object after a refresh.
			if(this.CharacterSkills == null)
			{
				this.CharacterSkills = new List<LearntSkill>();
			}
			else
			{
				this.CharacterSkills.Clear();
			}
			
			foreach(var info in list)
			{
				this.CharacterSkills.Add(new LearntSkill(info));
			}
		}
        
        /// <summary>
        /// キャラクターがスキルを習得したらそれをもとに更新をいれる.
        /// </summary>
        public void UpdateSelectedCharacterSkillInfo(SkillInfo info)
        {
            var results = this.CharacterSkills;

            // Matches on skill code only. An existing entry is updated in place and a new code is
            // appended, so the list never holds two entries for one code.
            var r = results.FirstOrDefault(t => (long)t.masterSkillCode == info.MasterSkillCode);
            if (r != null)
            {
                r.UpdateSkill(info);
            }
            else
            {
                r = new LearntSkill(info);
                results.Add(r);
            }

			// The listener receives the entry that was updated or created, not the whole list.
			if(this.OnChangeSkill != null)
				this.OnChangeSkill(r);
        }

        /// <summary>
        /// 選んでいた者のスキル情報を返す.
        /// </summary>
        /// <returns>持ってるなら、覚えているスキルと習得レベルのリスト.</returns>
        public List<LearntSkill> GetSelectedCharacterSkill()
        {
            // Returns the model's own list rather than a copy, so later updates show through it.
            // It is null before the first full update.
            return this.CharacterSkills;
		}
        
		/// <summary>
		/// 習得してるか.
		/// </summary>
		public bool IsLearnt(uint masterSkillCode)
		{
            // A model that has never received a skill list reports every skill as not learnt.
            if (this.CharacterSkills == null)
            {
                return false;
            }

            return this.CharacterSkills.Find(obj => { return obj.masterSkillCode == masterSkillCode; }) != null;
		}

        /// <summary>
        /// まだ何もスキルを習得してないか.
        /// </summary>
        /// <returns>習得していないならtrue.</returns>
        public bool IsSkillNonLearnt()
        {
            return CharacterSkills.Count == 0;
        }

        /// <summary>
        /// キャラクターが覚えたスキルを更新する.
        /// </summary>
        public void RequestLevelup(uint mastarSkillCode, int nextLevel, System.Action OnComplete, System.Action OnError)
        {
            var api = NetworkManager.GetInstance().Web.Interface;
            // The success path always fires the skill-learned event, then closes the waiting
            // window before it calls OnComplete.
            var task = api.LearnSkillAsync((int)mastarSkillCode, nextLevel).OnComplete(
                (t) =>
                {
                    EventTriggerExtensions.Event_Skill_Learned(new EventTrigger(new EventSelectSkillParam(mastarSkillCode)));

                    // When the response carries skill info, the user info is fetched again first,
                    // and the local skill entry is merged only after that second request returns.
                    if (t.Result.SkillInfo != null)
                    {
                        UserInfoModel.Get().Request((model) =>
                        {
                            CommunicationWaiting.CloseWnd();
                            this.UpdateSelectedCharacterSkillInfo(t.Result.SkillInfo);

                            if (OnComplete != null) OnComplete();
                        });
                    }
                    else
                    {
                        CommunicationWaiting.CloseWnd();

                        if (OnComplete != null) OnComplete();
                    }
                }).OnErrorAsOne((obj) =>
                {
                    CommunicationWaiting.CloseWnd();

                    if (OnError != null) OnError();
                });

            // The blocking waiting window is opened here, and each completion and error branch
            // above closes it.
            CommunicationWaiting.OpenWnd();
            NetworkManager.GetInstance().Web.StartTask(task);
        }

        /// <summary>
        /// キャラクターが覚えたスキルをリセットする
        /// </summary>
        public System.Collections.IEnumerator RequestResetSkill(Action<bool> OnFinish)
        {
            bool isComplete = false;
            bool isError = false;

            var api = NetworkManager.GetInstance().Web.Interface;
            var task = api.ResetSkillAsync().OnComplete((t) => {
                // キャラクター情報更新
                UserInfoModel.Get().UpdateCharacterInfo(t.Result.CharacterInfo);

                // 覚えているスキル情報更新
                this.UpdateCharacterSkillList(t.Result.SkillInfos);

                // アイテム情報更新
                StackItemModel.Get().UpdateStackedItem(t.Result.StackedItemInfo);

                // 更新
                this.Refresh();

                isComplete = true;
            }).OnErrorAsOne((obj) => {
                isError = true;
            });

            NetworkManager.GetInstance().Web.StartTask(task);

            // The coroutine polls once per frame until one of the callbacks sets its flag. The
            // caller must run it as a coroutine for the request to finish.
            while (!isComplete && !isError)
            {
                yield return null;
            }

            // Passes true when the request failed and false on success.
            OnFinish(isError);
        }


        /// <summary>
        /// デストラクタ.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 各画面は、バックグラウンドから戻ったら呼ぶ.
        /// 更新した方が良い.
        /// </summary>
        public void Refresh()
        {
            // Notifies every OnChange listener with this model, and does nothing if there are
            // none.
            if (OnChange != null)
            {
                OnChange(this);
            }
        }
        
        /// <summary>
        /// 保存は行わない.
        /// </summary>
        public void Save()
        {
            
        }

        /// <summary>
        /// リセットは行わない.
        /// </summary>
        public void Reset()
        {
        }

		/// <summary>
		/// 使わないけど強制的にインターフェイスにしているので.
		/// </summary>
		public void Request()
        {
            // Only re-raises OnChange with the current list and fetches nothing.
            Refresh();
        }
        
	}
}
