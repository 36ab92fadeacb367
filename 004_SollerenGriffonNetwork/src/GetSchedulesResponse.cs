using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSchedulesResponse
	/// </summary>
	public class GetSchedulesResponse
	{
        /// <summary>
        /// スケジュール情報のリスト
        /// </summary>
		public List<Schedule> Schedules;
	}
}
