namespace Solleren.Griffon.Network
{
	using LitJson;
	using System;
	using System.Collections.Generic;
	
		/// <summary>
		/// くじ中身詳細(レアリティ、出現確率)
		/// </summary>
		[Serializable]
		public class LotteryInfo
		{
			/// <summary>
			/// レアリティ
			/// </summary>
			private int mRarity;
			/// <summary>
			/// 出現確率
			/// </summary>
			private string mProbability;

		/// <summary>
		/// このオブジェクトのコンストラクタ
		/// </summary>
		public LotteryInfo ()
		{
		}

		#region Public Property
		
		/// <summary>
		/// レアリティ
		/// </summary>
		public int Rarity 
		{
			get { return mRarity; }
			set { mRarity = value; }
		}

		/// <summary>
		/// 出現確率
		/// </summary>
		public string Probability 
		{
			get { return mProbability; }
			set { mProbability = value; }
		}


		#endregion

		#region Public Method
		
		/// <summary>
		/// 現在の<see cref="LotteryInfo"/>を表すJSONフォーマット文字列
		/// </summary>
		/// <returns>現在の<see cref="LotteryInfo"/>を表すJSONフォーマット文字列</returns>
		public override string ToString()
		{
			// Probability is held as a string and written as an escaped JSON string, unparsed, so
			// its format comes straight from the server.
			List<string> s = new List<string>(){
				"\"rarity\":" + this.Rarity,
				"\"probability\":" + new JsonData(this.Probability ?? "").ToJson(),
			};
			return "{" + string.Join(",", s) + "}";
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static LotteryInfo Create(JsonData jsonData)
		{
			// A null input returns null. A missing rarity stays 0 and a missing probability stays
			// null.
			if (jsonData == null)
                return null;
            LotteryInfo lotteryInfo = new LotteryInfo();
			JsonData rarityData;
			if (jsonData.TryGetValue("rarity", out rarityData))
				lotteryInfo.Rarity = (int)rarityData;
			JsonData probabilityData;
			if (jsonData.TryGetValue("probability", out probabilityData))
				lotteryInfo.Probability = (string)probabilityData;
			return lotteryInfo;
		}

		/// <summary>
		/// インスタンスのリストを生成する
		/// </summary>
		/// <param name='jsonData'>JsonData</param>
		public static List<LotteryInfo> CreateList(JsonData jsonData)
		{
			// Elements are read by index in server order. An empty array gives an empty list, and
			// a null element gives a null entry.
			if (jsonData == null)
                return null;
            List<LotteryInfo> lotteryInfo = new List<LotteryInfo>();
			int length =jsonData.Count;
			for (int i=0;i<length;i++)
				lotteryInfo.Add(LotteryInfo.Create(jsonData[i]));
			return lotteryInfo;
		}

		#endregion
	}
}
