/*
 * Holds one lottery result entry and converts it to and from LitJson data. Create reads each known
 * key from a JSON object with TryGetValue, so absent keys leave Order, Type and Count at 0 while
 * Id and Code become null; CreateList applies Create to every element of an array in index order.
 * ToString builds the reverse, a JSON object string with the same five keys, writing null for an
 * absent Id or Code.
 */
namespace Solleren.Griffon.Network
{
	using LitJson;
	using System;
	using System.Collections.Generic;
	
		/// <summary>
		/// くじ結果
		/// </summary>
		[Serializable]
		public class LotResult
		{
			/// <summary>
			/// クジの表示順の数値。数値が小さい順に1から順番に手に入る
			/// </summary>
			private int mOrder;
			/// <summary>
			/// くじアイテムタイプ
			/// </summary>
			private int mType;
			/// <summary>
			/// アイテムID
			/// <para>くじアイテムがキャラクター 、カードの場合は必須</para>
			/// </summary>
			private Nullable<int> mId;
			/// <summary>
			/// カスタムキャラの基本カラー +1 の値
			/// </summary>
			private Nullable<int> mCode;
			/// <summary>
			/// くじもらえる枚数
			/// </summary>
			private int mCount;

		/// <summary>
		/// このオブジェクトのコンストラクタ
		/// </summary>
		public LotResult ()
		{
		}

		#region Public Property
		
		/// <summary>
		/// クジの表示順の数値。数値が小さい順に1から順番に手に入る
		/// </summary>
		public int Order 
		{
			get { return mOrder; }
			set { mOrder = value; }
		}

		/// <summary>
		/// くじアイテムタイプ
		/// </summary>
		public int Type 
		{
			get { return mType; }
			set { mType = value; }
		}

		/// <summary>
		/// アイテムID
		/// <para>くじアイテムがキャラクター 、カードの場合は必須</para>
		/// </summary>
		public Nullable<int> Id 
		{
			get { return mId; }
			set { mId = value; }
		}

		/// <summary>
		/// カスタムキャラの基本カラー +1 の値
		/// </summary>
		public Nullable<int> Code 
		{
			get { return mCode; }
			set { mCode = value; }
		}

		/// <summary>
		/// くじもらえる枚数
		/// </summary>
		public int Count 
		{
			get { return mCount; }
			set { mCount = value; }
		}


		#endregion

		#region Public Method
		
		/// <summary>
		/// 現在の<see cref="LotResult"/>を表すJSONフォーマット文字列
		/// </summary>
		/// <returns>現在の<see cref="LotResult"/>を表すJSONフォーマット文字列</returns>
		public override string ToString()
		{
			// Nullable fields are written as the literal null rather than dropped, so every key is
			// always present; for example Id null and Code 3 give "id":null,"code":3.
			List<string> s = new List<string>(){
				"\"order\":" + this.Order,
				"\"type\":" + this.Type,
				"\"id\":" + (this.Id.HasValue?this.Id.ToString():"null"),
				"\"code\":" + (this.Code.HasValue?this.Code.ToString():"null"),
				"\"count\":" + this.Count,
			};
			// Keys are joined with commas in a fixed order: order, type, id, code, count.
			return "{" + string.Join(",", s) + "}";
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static LotResult Create(JsonData jsonData)
		{
			// A null input yields null, not an empty result.
			if (jsonData == null)
                return null;
            LotResult lotResult = new LotResult();
			JsonData orderData;
			if (jsonData.TryGetValue("order", out orderData))
				lotResult.Order = (int)orderData;
			JsonData typeData;
			if (jsonData.TryGetValue("type", out typeData))
				lotResult.Type = (int)typeData;
			// Unlike the int fields, a missing id key is set to null explicitly, keeping "absent"
			// distinguishable from 0.
			JsonData idData;
			if (jsonData.TryGetValue("id", out idData))
				lotResult.Id = (Nullable<int>)idData;
			else lotResult.Id = null;
			JsonData codeData;
			if (jsonData.TryGetValue("code", out codeData))
				lotResult.Code = (Nullable<int>)codeData;
			else lotResult.Code = null;
			JsonData countData;
			if (jsonData.TryGetValue("count", out countData))
				lotResult.Count = (int)countData;
			return lotResult;
		}

		/// <summary>
		/// インスタンスのリストを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static List<LotResult> CreateList(JsonData jsonData)
		{
			// A null input returns null, while an empty array returns an empty list.
			if (jsonData == null)
                return null;
            List<LotResult> lotResult = new List<LotResult>();
			// Count is read once before the loop; the result order follows the array's index
			// order.
			int length =jsonData.Count;
			for (int i=0;i<length;i++)
				lotResult.Add(LotResult.Create(jsonData[i]));
			return lotResult;
		}

		#endregion
	}
}
