/*
 * Fetches rate information for two lottery codes in a single request and stores each result into
 * its own GachaRateInfo. When the request completes, listeners are notified first and the caller
 * second. The instance is shared through the Database under the key "GachaRateInfoModel".
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class GachaRateInfoModel : IDisposable, IModel
    {
        public event Action<GachaRateInfoModel> OnChange;

        public GachaRateInfo RateInfo1 { get; set; }
        public GachaRateInfo RateInfo2 { get; set; }

        public GachaRateInfoModel()
        {
            RateInfo1 = new GachaRateInfo();
            RateInfo2 = new GachaRateInfo();
        }
        public void Dispose()
        {
            OnChange = null;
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

        /// <summary>
        /// Both codes go in one request, and code1 pairs with LotteryInfo1 and code2 with
        /// LotteryInfo2.
        /// </summary>
        public void Request(int lottery_code1, int lottery_code2, Action<GachaRateInfoModel> OnComplete)
        {
            var gwApi = NetworkManager.GetInstance().Web.Interface;
            var task = gwApi.GetLotteryInfoAsync(lottery_code1, lottery_code2)
                .OnComplete((t) =>
                    {
                        // Only a completed task updates the two rate infos.
                        if (!t.IsCompleted) { return; }

                        // The waiting window is closed before the data is stored and before anyone
                        // is notified.
                        CommunicationWaiting.CloseWnd();

                        RateInfo1.UpdateInfo(lottery_code1, t.Result.LotteryInfo1);
                        RateInfo2.UpdateInfo(lottery_code2, t.Result.LotteryInfo2);
                        // Refresh runs before OnComplete, so listeners see the new rates before
                        // the caller's callback.
                        Refresh();
                        if (OnComplete != null) OnComplete(this);
                    });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        public static GachaRateInfoModel Get()
        {
            return Database.GetInstance().GetModel<GachaRateInfoModel>("GachaRateInfoModel");
        }
    }
}
