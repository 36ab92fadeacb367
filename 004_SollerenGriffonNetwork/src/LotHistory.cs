namespace Solleren.Griffon.Network
{
	using LitJson;
	using System;
	using System.Collections.Generic;
	
		/// <summary>
		/// くじ結果履歴
		/// </summary>
		[Serializable]
		public class LotHistory
		{
			/// <summary>
			/// ID
			/// </summary>
			private int mId;
			/// <summary>
			/// クジ名
			/// </summary>
			private string mLotName;
			/// <summary>
			/// アイテム名
			/// </summary>
			private string mItemName;
			/// <summary>
			/// 取得日時
			/// </summary>
			private int mCreatedAt;

		/// <summary>
		/// このオブジェクトのコンストラクタ
		/// </summary>
		public LotHistory ()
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
		/// クジ名
		/// </summary>
		public string LotName 
		{
			get { return mLotName; }
			set { mLotName = value; }
		}

		/// <summary>
		/// アイテム名
		/// </summary>
		public string ItemName 
		{
			get { return mItemName; }
			set { mItemName = value; }
		}

		/// <summary>
		/// 取得日時
		/// </summary>
		public int CreatedAt 
		{
			get { return mCreatedAt; }
			set { mCreatedAt = value; }
		}


		#endregion

		#region Public Method
		
		/// <summary>
		/// 現在の<see cref="LotHistory"/>を表すJSONフォーマット文字列
		/// </summary>
		/// <returns>現在の<see cref="LotHistory"/>を表すJSONフォーマット文字列</returns>
		public override string ToString()
		{
			// Names are written as escaped JSON strings, so quote or backslash characters in
			// them keep the output valid. CreatedAt is written as a bare number.
			List<string> s = new List<string>(){
				"\"id\":" + this.Id,
				"\"lotName\":" + new JsonData(this.LotName ?? "").ToJson(),
				"\"itemName\":" + new JsonData(this.ItemName ?? "").ToJson(),
				"\"createdAt\":" + this.CreatedAt,
			};
			return "{" + string.Join(",", s) + "}";
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static LotHistory Create(JsonData jsonData)
		{
			// A null input returns null, and keys that are absent keep their defaults: 0 for Id
			// and CreatedAt, null for the names.
			if (jsonData == null)
                return null;
            LotHistory lotHistory = new LotHistory();
			JsonData idData;
			if (jsonData.TryGetValue("id", out idData))
				lotHistory.Id = (int)idData;
			JsonData lotNameData;
			if (jsonData.TryGetValue("lotName", out lotNameData))
				lotHistory.LotName = (string)lotNameData;
			JsonData itemNameData;
			if (jsonData.TryGetValue("itemName", out itemNameData))
				lotHistory.ItemName = (string)itemNameData;
			JsonData createdAtData;
			if (jsonData.TryGetValue("createdAt", out createdAtData))
				lotHistory.CreatedAt = (int)createdAtData;
			return lotHistory;
		}

		/// <summary>
		/// インスタンスのリストを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static List<LotHistory> CreateList(JsonData jsonData)
		{
			if (jsonData == null)
                return null;
            // The result keeps the server's order and length. Null array elements come back as
            // null entries.
            List<LotHistory> lotHistory = new List<LotHistory>();
			int length =jsonData.Count;
			for (int i=0;i<length;i++)
				lotHistory.Add(LotHistory.Create(jsonData[i]));
			return lotHistory;
		}

		#endregion
	}
}
