/*
 * Holds the character's passive skills and which of them are selected, loaded from and saved to
 * the web API. RequestPassiveSkillList replaces the list from the server at most once per
 * UT_PassiveSkillList window and answers from the cache in between. SelectPassiveSkill sends a
 * selection and then mirrors it locally. Loading the title scene drops the list and the throttle;
 * the constructor subscribes to scene loads and Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
	public class PassiveSkillModelInfo
	{
		public PassiveSkillModelInfo() {
			
		}

		public PassiveSkillModelInfo(PassiveSkillInfo info) { Update(info); }

		public int Code { get; private set; }
		public int Level { get; private set; }
		public bool Selected { get; set; }

		public void Update(PassiveSkillInfo info) {
			Code = info.Code;
			Level = info.Level;
			Selected = info.Selected;
		}

		/// <summary>
		/// Builds the protocol type back from the current code, level and selection.
		/// </summary>
		public PassiveSkillInfo Convert() { return new PassiveSkillInfo(Code, Level, Selected); }
	}

	public class PassiveSkillModel : System.IDisposable , IModel
	{
		/// <summary>何かが変更された時</summary>
		public event System.Action<PassiveSkillModel> OnChange = (obj) => { };
		/// <summary>リストが変更された時</summary>
		public event System.Action<PassiveSkillModel> OnChangeList = (obj) => { };
		/// <summary>選択されたパッシブスキルが変更された時</summary>
		public event System.Action<PassiveSkillModel> OnChangeSelected = (obj) => { };

		private List<PassiveSkillModelInfo> PassiveSkills = new List<PassiveSkillModelInfo>();
		/// <summary>
		/// Earliest local time at which the list is fetched again; MinValue lets the next call go
		/// to the server.
		/// </summary>
		private DateTime timeCanGetPassiveSkillList = DateTime.MinValue;

		public PassiveSkillModel() {
			MonoInstance<SceneManager>.GetInstance().OnBeginLoad += OnBeginSceneLoad;
		}

		public static PassiveSkillModel Myself { get { return SingletonClass<Database>.GetInstance().GetModel<PassiveSkillModel>("PassiveSkillModel"); } }

		public void Dispose() {
			MonoInstance<SceneManager>.GetInstance().OnBeginLoad -= OnBeginSceneLoad;
		}

		public void Refresh() {
			if( OnChange != null ) OnChange( this );
		}

		public void Save() {
			return;
		}

		public void Reset() {
			PassiveSkills.Clear();
		}

		public void Request() {
			Refresh();
			return;
		}

		/// <summary>
		/// The list is rebuilt from new objects, so PassiveSkillModelInfo instances taken from an
		/// earlier call are no longer part of it.
		/// </summary>
		private void UpdateList( List<PassiveSkillInfo> list ) {
			PassiveSkills.Clear();
			foreach( PassiveSkillInfo info in list ) {
				PassiveSkillModelInfo model = new PassiveSkillModelInfo( info );
				PassiveSkills.Add( model );
			}
		}

		private void UpdateSelected( List<int?> selected ) {
			// Every skill is cleared first and then only listed codes are set. For [3, null, 7]
			// with skills 3 and 5, skill 3 becomes selected and 5 does not, while the null and the
			// unknown 7 are skipped.
			PassiveSkills.ForEach( obj => obj.Selected = false );

			for( int i = 0; i < selected.Count; ++i ) {
				int? code = selected[i];
				if( code != null ) {
					PassiveSkillModelInfo info = Get( code.Value );
					if( info != null ) {
						info.Selected = true;
					}
				}
			}
		}

		public PassiveSkillModelInfo Get( int code ) {
			// Returns the first skill with that code, or null when none has it.
			return PassiveSkills.Find( obj => obj.Code == code );
		}

		public List<PassiveSkillModelInfo> GetSelected() {
			List<PassiveSkillModelInfo> list = new List<PassiveSkillModelInfo>();

			PassiveSkills.ForEach(
				delegate(PassiveSkillModelInfo obj) {
					if( obj.Selected ) {
						list.Add( obj );
					}
				}
			);

			return list;
		}

		public bool IsSelected( int code ) {
			PassiveSkillModelInfo info = Get( code );
			return info != null ? info.Selected : false;
		}

		public void RequestPassiveSkillList( Action onComplete ) {
			if( timeCanGetPassiveSkillList > System.DateTime.Now ) {
				// The events are invoked without null checks and rely on the empty handler each
				// one starts with. Inside the window listeners get the cached list, and no waiting
				// window opens.
				OnChangeList( this );
				if( onComplete != null ) onComplete();
				return;
			}
			timeCanGetPassiveSkillList = System.DateTime.Now.Add( ModelConstants.UT_PassiveSkillList );

			GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
			Task<GetPassiveSkillListResponse> ret_task = api.GetPassiveSkillListAsync()
				.OnComplete(
					delegate(Task<GetPassiveSkillListResponse> t)
					{
						// On failure the old list is kept, but onComplete still runs and the
						// waiting window is closed.
						if( t.IsCompleted ) {
							UpdateList( t.Result.PassiveSkillInfos );
							OnChangeList( this );
						}
						if( onComplete != null ) onComplete();

						CommunicationWaiting.CloseWnd();

					}
			  );
			NetworkManager.GetInstance().Web.StartTask( ret_task );

			CommunicationWaiting.OpenWnd();
		}

		public  void SelectPassiveSkill( List<int?> selected ) {
			GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
			Task<SetPassiveSkillsResponse> ret_task = api.SetPassiveSkillsAsync( selected)
				.OnComplete(
					delegate(Task<SetPassiveSkillsResponse> t)
					{
			  			if( t.IsCompleted ) {
							UserInfoModel.Get().UpdateCharacterInfo( t.Result.CharacterInfo );
							// Local selection is taken from the list that was sent, after storing
							// the character info from the response; on failure neither one
							// changes.
							UpdateSelected( selected );
							OnChangeSelected( this );
						}

						CommunicationWaiting.CloseWnd();
					}
			  );
			NetworkManager.GetInstance().Web.StartTask( ret_task );

			CommunicationWaiting.OpenWnd();
		}

		private void OnBeginSceneLoad( string scene ) {
			// Reaching the title scene empties the list and reopens the throttle, so the next
			// request fetches again.
			if( scene == "TitleScene" ) {
				timeCanGetPassiveSkillList = DateTime.MinValue;
				PassiveSkills.Clear();
			}
		}
	}
}
