/*
 * Keeps an ordered list of member ids and names for one list screen, while the full member data
 * lives in the shared MemberModel registry. UpdateMember rebuilds Users from a server list, writes
 * each entry into the registry's MemberInfoModel and stamps its referenceTime. GetMemberInfoList
 * later turns the ids back into those shared models. Users stays null until the first
 * UpdateMember, so the removal methods and GetMemberInfoList check for it. Refresh and Request
 * only raise OnChange.
 */
using Solleren.Griffon.Network;
using System;
using System.Collections.Generic;

namespace Griffon.Models
{
    public abstract class MemberInfoListModel : IDisposable, IModel
    {
		public class SimpleMemberInfo
		{
			public SimpleMemberInfo(int id, string name)
			{
				Id = id;
				Name = name;
			}
			public int Id { get; private set; }
			public string Name { get; private set; }
		}

        protected MemberInfoListModel()
        {
        }

        public List<SimpleMemberInfo> Users { get; private set; }

        public event Action<MemberInfoListModel> OnChange;

        public void Dispose()
        {
            OnChange = null;
        }

        public void Refresh()
        {
            if (OnChange != null) { OnChange(this); }
        }

        public void Save()
        {

        }

        public void Reset()
        {
            RemoveMember();
        }

        public void Request()
        {
            Refresh();
        }

        public void UpdateMember(List<MemberInfo> member_list)
        {
			// A new list is built on each call, so entries from the previous update are dropped
			// rather than merged, and the ids keep the order of the input list.
			Users = new List<SimpleMemberInfo>();
            DateTime now_time = DateTime.Now;
            MemberModel mm = MemberModel.Get();
            foreach (var m in member_list)
            {
                MemberInfoModel mim = mm.GetMemberInfo(m.Id);
                mim.UpdateMemberInfo(m);
                // Every entry from one call gets the same timestamp, which keeps it out of
                // MemberModel.Arrangement's pruning for the removal window.
                mim.referenceTime = now_time;

				// The name is copied as received, while MemberInfoModel.Name passes it through
				// Database.ConvSVString.
				Users.Add(new SimpleMemberInfo(m.Id, m.Name));
            }
        }

        public void UpdateMember(List<FriendInfo> friend_list)
        {
			Users = new List<SimpleMemberInfo>();
			DateTime now_time = DateTime.Now;
			MemberModel mm = MemberModel.Get();
			foreach (var m in friend_list)
			{
				MemberInfoModel mim = mm.GetMemberInfo(m.Id);
				mim.UpdateFriendInfo(m);
				mim.referenceTime = now_time;

				Users.Add(new SimpleMemberInfo(m.Id, m.Name));
			}
        }

        public void RemoveMember()
        {
			if(Users == null)
			{
				return;
			}
			Users.Clear();
        }

        public void RemoveMember(int id)
        {
			if(Users == null)
			{
				return;
			}
			Users.RemoveAll(obj => obj.Id == id);
        }

        public List<MemberInfoModel> GetMemberInfoList()
        {
            List<MemberInfoModel> member_list = new List<MemberInfoModel>();
            if (Users != null)
            {
                for (int i = 0, ii = Users.Count; i < ii; ++i)
                {
					// If the registry has pruned this id, MemberInfoModel.Get adds a new empty
					// model with Id 0 in its place.
					member_list.Add(MemberInfoModel.Get(Users[i].Id));
                }
            }
            return member_list;
        }
    }

}
