/*
 * Acts as the registry of MemberInfoModel objects keyed by member id, shared by the member lists
 * and the request helpers. The constructor makes the newest instance the one Get returns, and
 * Dispose clears it so that Get falls back to the Database model store. GetMemberInfo creates
 * entries on demand and Arrangement periodically prunes those not referenced recently. RequestIDs
 * fetches stale entries from the server before handing the shared models to a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    public class MemberModel : IDisposable, IModel
    {
        /// <summary>
        /// The next time Arrangement may prune. MinValue lets the first call prune at once.
        /// </summary>
        private DateTime OrganizedTime = DateTime.MinValue;

        public MemberModel()
        {
            MemberInfoList = new SortedList<int, MemberInfoModel>();
			staticModel = this;
        }
		
		private static MemberModel staticModel = null;

        public event Action<MemberModel> OnChange;

        private SortedList<int, MemberInfoModel> MemberInfoList { get; set; }

        public void Dispose()
		{
			staticModel = null;
			OnChange = null;
        }

        public void Refresh()
        {
            if (OnChange != null) { OnChange(this); }
        }

        public void Save()
        {

        }

        /// <summary>
        /// Disposes each entry, which drops its OnChange listeners, then empties the registry, so
        /// later lookups create fresh models.
        /// </summary>
        public void Reset()
        {
            foreach (var m in MemberInfoList)
            {
                m.Value.Dispose();
            }
            MemberInfoList.Clear();
        }

        public void Request()
        {
            Refresh();
        }

        public MemberInfoModel GetMemberInfo(int id)
        {
            MemberInfoModel model = null;
            // TryGetValue followed by Add keeps one model per id, so every caller receives the
            // same instance.
            if (false == MemberInfoList.TryGetValue(id, out model))
            {
                model = new MemberInfoModel();
                MemberInfoList.Add(id, model);
            }
            return model;
        }

        /// <summary>
        /// Unlike GetMemberInfo, an unknown id adds nothing and returns null.
        /// </summary>
        public MemberInfoModel FindMemberInfo(int id)
        {
            MemberInfoModel model = null;
            if (false == MemberInfoList.TryGetValue(id, out model))
            {
                return null;
            }
            return model;
        }

        public void Arrangement()
        {
            if (OrganizedTime <= DateTime.Now)
            {
                OrganizedTime = DateTime.Now;
                OrganizedTime = OrganizedTime.Add(ModelConstants.MemberModelOrganizedTime);

                // Models with referenceTime before now minus MemberModelRemoveTime are dropped. If
                // the window were 30 minutes, a model last stamped 31 minutes ago would be
                // removed.
                var target_time = DateTime.Now.Subtract(ModelConstants.MemberModelRemoveTime);
				// Keys are collected first because removing from the SortedList while enumerating
				// it would throw.
				List<int> removeList = new List<int>();
				foreach (var m in MemberInfoList)
				{
					if (m.Value.referenceTime < target_time)
					{
						removeList.Add(m.Key);
					}
				}

                for(int i = 0, ii = removeList.Count; i < ii; ++i)
                {
                    MemberInfoList.Remove(removeList[i]);
                }
            }
        }

        public static MemberModel Get()
        {
			if (staticModel != null) { return staticModel; }
            return SingletonClass<Database>.GetInstance().GetModel<MemberModel>("MemberInfoList");
        }

        public static void RequestID(int id, Action<MemberInfoModel> OnComplete)
        {
            MemberModel.RequestIDs(new List<int> { id }, (member_list) =>
            {
				// Find matches on Id, so a newly created model that the response did not fill
				// still has Id 0, and the callback gets null.
				OnComplete(member_list.Find(obj => obj.Id == id));
            });
        }

        public static void RequestIDs(List<int> ids, Action<List<MemberInfoModel>> OnComplete)
        {
            // Every requested id gets a model here, including new empty ones. The same instances
            // reach OnComplete after the fetch updates them in place. A duplicated id appears
            // twice in both lists.
            List<MemberInfoModel> member_list = new List<MemberInfoModel>();
			List<int> request_ids = new List<int>();
            DateTime accessTime = DateTime.Now;
            MemberModel listModel = Get();
            foreach (var id in ids)
            {
                MemberInfoModel mim = listModel.GetMemberInfo(id);
                if (mim.IsNeedUpdateForMember())
                {
                    request_ids.Add(id);
                }

                // Stamped before the fetch, so Arrangement will not prune these models while the
                // request is pending.
                mim.referenceTime = accessTime;
                member_list.Add(mim);
            }

            if (0 < request_ids.Count)
            {
                var web = ManagerBase<NetworkManager>.GetInstance().Web;
                var task = web.Interface
                    .GetMemberInfosAsync(request_ids)
                        .OnComplete(t =>
                        {
                            // A failed fetch never calls OnComplete; the network error handler
                            // closes the waiting window.
                            if (!t.IsCompleted)
                            {
                                return;
                            }

                            foreach (var m in t.Result.MemberInfos)
                            {
                                MemberInfoModel mmm = listModel.GetMemberInfo(m.Id);
                                mmm.referenceTime = accessTime;
                                // Updates the registry entry, which is the same object already
                                // placed in member_list.
                                listModel.GetMemberInfo(m.Id).UpdateMemberInfo(m);
                            }

                            CommunicationWaiting.CloseWnd();
                            if (OnComplete != null)
                            {
                                OnComplete(member_list);
                            }
                        });
                web.StartTask(task);
                // The waiting window opens after the task starts and is closed in the completion
                // handler.
                CommunicationWaiting.OpenWnd();
            }
            else
            {
                // Everything is still fresh, so OnComplete runs synchronously, before RequestIDs
                // returns.
                if (OnComplete != null)
                {
                    OnComplete(member_list);
                }
            }
        }
    }
}
