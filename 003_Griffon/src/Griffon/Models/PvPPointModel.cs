/*
 * Keeps the current points of the two teams shown at once, in fixed slots 0 and 1. The slots are
 * rewritten as a whole on each team battle point update from the server. Listeners hear of each
 * update through OnChanged, while Reset zeroes the slots without notifying anyone.
 */
using UnityEngine;
using System;
using Griffon.mission_protocol;

namespace Griffon.Models
{
    public class PvPPointModel : IDisposable, IModel
    {
        public static string ModelName { get { return typeof(PvPPointModel).Name; } }
        public event Action<PvPPointModel> OnChanged;

        public const int MaxCount = 2;// 同時表示は2チーム
        public uint[] Point { get; private set; }
        public uint[] TeamID { get; private set; }

        public PvPPointModel()

        {
            // Both arrays have MaxCount entries from construction, so readers can index 0 and 1
            // without checks.
            Point = new uint[MaxCount];
            TeamID = new uint[MaxCount];

            DispatcherClient dispatcher = NetworkManager.GetInstance().GetReceiver();
            dispatcher.update_team_battlepoint += OnRecvUpdateBattlePoint;
        }

        public void Dispose()
        {
            DispatcherClient dispatcher = NetworkManager.GetInstance().GetReceiver();
            dispatcher.update_team_battlepoint -= OnRecvUpdateBattlePoint;
        }

        //デバック用関数
        public void OnDebug(teampoint_struct[] points)
        {
           
            // Sends the given points down the same path as a server update, with no player scores.
            round_result_character[] character = new round_result_character[0];
            this.OnRecvUpdateBattlePoint(points,character);
        }
        //強制更新チームポイント
        private void OnRecvUpdateBattlePoint(teampoint_struct[] points, round_result_character[] playerscore)
        {
            // Slots follow the server's order. A missing entry zeroes its slot, and entries past
            // MaxCount are dropped. With one entry, slot 0 takes it and slot 1 gets 0 for both
            // point and team ID.
            for (var i = 0; i < MaxCount; i++)
            {
                var isExist = i < points.Length;
                Point[i] = isExist ? points[i].point : 0;
                TeamID[i] = isExist ? points[i].teamid : 0;
            }

            Refresh();
        }


        public void Reset()
        {
            for (var i = 0; i < MaxCount; i++)
            {
                Point[i] = 0;
                TeamID[i] = 0;
            }
        }

        public void Refresh()
        {
            if (OnChanged != null)
            {
                OnChanged(this);
            }
        }

        public void Save()
        {

        }
    }
}
