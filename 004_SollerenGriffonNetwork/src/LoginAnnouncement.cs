namespace Solleren.Griffon.Network
{
	using LitJson;
	using System;
	using System.Collections.Generic;
	
		/// <summary>
		/// ログインお知らせ
		/// </summary>
		[Serializable]
		public class LoginAnnouncement
		{
			/// <summary>
			/// ID
			/// </summary>
			private int mId;
			/// <summary>
			/// タイトル
			/// </summary>
			private string mTitle;
			/// <summary>
			/// 遷移URL
			/// </summary>
			private string mUrl;
			/// <summary>
			/// 閉じるまで表示
			/// </summary>
			private bool mShowUntilDismissed;

		/// <summary>
		/// このオブジェクトのコンストラクタ
		/// </summary>
		public LoginAnnouncement ()
		{
		}

		#region Public Property
		
		/// <summary>
		/// ID
		/// </summary>
		public int Id 
		{
			get { return mId; }
			set { mId = value; }
		}

		/// <summary>
		/// タイトル
		/// </summary>
		public string Title 
		{
			get { return mTitle; }
			set { mTitle = value; }
		}

		/// <summary>
		/// 遷移URL
		/// </summary>
		public string Url 
		{
			get { return mUrl; }
			set { mUrl = value; }
		}

		/// <summary>
		/// 閉じるまで表示
		/// </summary>
		public bool ShowUntilDismissed 
		{
			get { return mShowUntilDismissed; }
			set { mShowUntilDismissed = value; }
		}


		#endregion

		#region Public Method
		
		/// <summary>
		/// 現在の<see cref="LoginAnnouncement"/>を表すJSONフォーマット文字列
		/// </summary>
		/// <returns>現在の<see cref="LoginAnnouncement"/>を表すJSONフォーマット文字列</returns>
		public override string ToString()
		{
			// Strings are written as escaped JSON strings, so a title or url holding a quote or
			// backslash stays valid JSON. A null string prints as "" rather than null.
			List<string> s = new List<string>(){
				"\"id\":" + this.Id,
				"\"title\":" + new JsonData(this.Title ?? "").ToJson(),
				"\"url\":" + new JsonData(this.Url ?? "").ToJson(),
				"\"showUntilDismissed\":" + (this.ShowUntilDismissed?"true":"false"),
			};
			return "{" + string.Join(",", s) + "}";
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static LoginAnnouncement Create(JsonData jsonData)
		{
			// A null input gives a null result rather than an empty object, so callers must check
			// for null.
			if (jsonData == null)
                return null;
            // Any key absent from the reply keeps its default value: 0, null or false.
            LoginAnnouncement loginAnnouncement = new LoginAnnouncement();
			JsonData idData;
			if (jsonData.TryGetValue("id", out idData))
				loginAnnouncement.Id = (int)idData;
			JsonData titleData;
			if (jsonData.TryGetValue("title", out titleData))
				loginAnnouncement.Title = (string)titleData;
			JsonData urlData;
			if (jsonData.TryGetValue("url", out urlData))
				loginAnnouncement.Url = (string)urlData;
			JsonData showUntilDismissedData;
			if (jsonData.TryGetValue("showUntilDismissed", out showUntilDismissedData))
				loginAnnouncement.ShowUntilDismissed = (bool)showUntilDismissedData;
			return loginAnnouncement;
		}

		/// <summary>
		/// インスタンスのリストを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static List<LoginAnnouncement> CreateList(JsonData jsonData)
		{
			if (jsonData == null)
                return null;
            // Elements are read by index, so jsonData is expected to be an array. A null element
            // adds a null entry, and an empty array gives an empty list, not null.
            List<LoginAnnouncement> loginAnnouncement = new List<LoginAnnouncement>();
			int length =jsonData.Count;
			for (int i=0;i<length;i++)
				loginAnnouncement.Add(LoginAnnouncement.Create(jsonData[i]));
			return loginAnnouncement;
		}

		#endregion
	}
}
