/*
 * Runs a guild search through the web API and keeps the results in a shared model that the
 * Database returns by the key "FindGuild". RequestFindGuild clears the model's guilds, starts the
 * search task and opens the waiting window. When the task completes, it fills the list, closes the
 * window, calls the caller back and then refreshes. The three overrides forward master additions,
 * guild additions and guild removals to the shared MemberInfoModel and GuildInfoModel.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
    /// <summary>ギルド検索</summary>
    public class FindGuildModel : ListGuildModel
    {
        protected override void OnAddMaster(MemberInfo master_member_info)
        {
            MemberInfoModel.UpdateFromOutside(master_member_info);
        }

        protected override void OnAddGuild(GuildInfo guild_info)
        {
            GuildInfoModel.UpdateFromOutside(guild_info);
        }

        protected override void OnRemoveGuild(int guild_id)
        {
            GuildInfoModel.Remove(guild_id);
        }

        public static FindGuildModel Get()
        {
            return Database.GetInstance().GetModel<FindGuildModel>("FindGuild");
        }

        public static void RequestFindGuild(int enqueteAge, int enqueteStyle, int enqueteTime, int? rank, string name, Action<FindGuildModel> OnComplete)
        {
            var model = Get();

            // Drops the previous search's guilds before the new request is sent, so old results
            // are not mixed with the new ones.
            model.RemoveGuild();

            var gwApi = NetworkManager.GetInstance().Web.Interface;
            var task = gwApi.SearchGuildsAsync(enqueteAge, enqueteStyle, enqueteTime, rank, name)
                .OnComplete((t) =>
                    {
                        // Only a completed task touches the model; in any other case the callback
                        // returns at once.
                        if (!t.IsCompleted) { return; }

                        model.UpdateList(t.Result.GuildInfos, t.Result.MasterInfos);

                        CommunicationWaiting.CloseWnd();
                        // The caller's callback runs before Refresh, so it sees the updated list
                        // before the model's other listeners are notified.
                        if (OnComplete != null) OnComplete(model);
                        model.Refresh();
                    });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
    }
}
