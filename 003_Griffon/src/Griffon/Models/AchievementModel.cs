/*
 * Keeps the player's achievement list, built from server data joined with the master achievement
 * table and sorted by AlignmentSequence, plus a count of entries whose CanComplete is true.
 * RequestUpdateAchievement replaces the list. RequestReception claims a reward, then reloads the
 * list and fires an event trigger. Listeners learn of changes through OnChange, raised by Refresh.
 */
using Solleren.Griffon.Network;
using GriffonData;
using System.Collections;
using System.Collections.Generic;

namespace Griffon.Models  {
    public class AchievementModel : System.IDisposable, IModel {
		public event System.Action<AchievementModel> OnChange;

		public AchievementModel() {
			AchievementList = new List<AchievementModelInfo>();
		}

		public List<AchievementModelInfo> AchievementList {
			get;
			private set;
		}

		public int NewAchievementCount {
			get;
			private set;
		}
		
		public bool IsNeedUpdateUserInfo { get; set; }
		
		static public AchievementModel Get() {
			return SingletonClass<Database>.GetInstance().GetModel<AchievementModel>( "AchievementModel" );
		}

		public AchievementModelInfo GetInfo( int id ) {
			return AchievementList.Find(obj => obj.Data.id == id);
		}

		/// <summary>
		/// Yields until the task is done. The list is cleared only for a completed result, so a
		/// failed request keeps the old entries.
		/// </summary>
		public IEnumerator RequestUpdateAchievement() {
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = api.GetAchievementsAsync()
			.OnComplete(t => {
				if ( !t.IsCompleted ) {
					return;
				}
				AchievementList.Clear();
				AddAchievementRange(t.Result.AchievementInfos);
				Refresh();
			});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );
			while ( task.IsDone == false ) {
				yield return null;
			}
		}

		private void AddAchievementRange(List<AchievementInfo> achievements) {
			// Entries with no matching master row are logged and skipped, so the list can be
			// shorter than the server's.
			NewAchievementCount = 0;
			var database = DatabaseAsset.GetInstance().Database;
			if (database == null) {
				return;
			}
			var achievementTable = database.AchievementTable;
			for (int i = 0; i < achievements.Count; i++) {
				AchievementInfo achievement = achievements[i];
				AchievementTableData achievementData = achievementTable.Find(obj => obj.id == achievement.MasterAchievementCode);
				if (achievementData == null) {
					Logger.Error("AchievementData not found! : " + achievement.MasterAchievementCode.ToString());
					continue;
				}
				var info = new AchievementModelInfo(achievementData, achievement.ProgressParam, achievement.Rewarded, achievement.Cleared, achievement.AlignmentSequence );
				AchievementList.Add(info);
				if (info.CanComplete()) {
					NewAchievementCount++;
				}
			}
			SortAchievementList();
			Refresh();
		}

		public IEnumerator RequestReception(int id) {
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = api.RewardAchievementAsync(id).OnComplete(t => {
				// Set in the completion handler without looking at the result.
				IsNeedUpdateUserInfo = true;
			});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask( task );
			while ( task.IsDone == false ) {
				yield return null;
			}
			// The reward call is awaited first, so the reloaded list already shows the claimed
			// state.
			var waitListUpdate = RequestUpdateAchievement();
			while ( waitListUpdate.MoveNext() ) {
				yield return null;
			}

			SortAchievementList();
			UpdateNewAchievementCount();
			Refresh();

			EventTriggerExtensions.Event_Achievement_Received( new EventTrigger() );
		}

		private void SortAchievementList()
		{
			AchievementList.Sort( (x, y) => {
				// Ascending by AlignmentSequence; for example, 3 and 7 give -4, so the entry with
				// 3 comes first.
				return x.AlignmentSequence - y.AlignmentSequence;
			});
		}

		private void UpdateNewAchievementCount() {
			NewAchievementCount = 0;
			foreach (var achievement in AchievementList) {
				if (achievement.CanComplete()) {
					NewAchievementCount++;
				}
			}

		}

		#region IModel

		public void Dispose() {
		}
		
		public void Refresh() {
			if ( OnChange != null ) {
				OnChange( this );
			}
		}

		public void Save() {
		}

		public void Reset() {
			AchievementList.Clear();
		}

		public void Request() {
			Refresh();
		}

		#endregion
	}
}
