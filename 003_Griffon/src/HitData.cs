/*
 * Parses an 'h' row into a hit area. It reads timing, a reference criterion, an offset, a width
 * and height, and a kind flag, all by direct indexing, so any short row throws.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// エフェクトデータ
/// </summary>
public class HitData : ActionDataBase
{
    public CRITERION_TYPE criterionType;  //規格位置（アタッカー、ガード、ワールド等）
    public Vector3 offsetPoisiton;            //オフセット位置
    public float sizeWidth;               //当たり判定の横サイズ
    public float sizeHeight;              //当たり判定の縦サイズ
    public float timeLimit;               //終了秒数
	public HITDATA_TYPE dataType;					//攻撃や分析に保存する際の種類

    public int id;

	public HitData(string[] codes)
	{
		if (codes == null)
			return;

		Load(codes);
	}

    private void Load(string[] codes)
	{
        int currentIndex = 1;

        // The ID is not read from the row and always starts at 0.
        this.id = 0;
        this.type = ACTIONDATA_TYPE.HIT;

        // Columns 1 and 2 are skipped. Start and end times are in columns 3 and 4, and the
        // criterion is in column 5.
        currentIndex++;
        currentIndex++;
		startTime = float.Parse(codes [currentIndex++], CultureInfo.InvariantCulture);																	// 指定開始時間
		timeLimit = float.Parse(codes [currentIndex++], CultureInfo.InvariantCulture);																	// 指定終了時間
		criterionType = LoadCriterion(codes [currentIndex++]);																// クライテリア

        // C# evaluates the arguments left to right, so the offset takes columns 6, 7 and 8 as x, y
        // and z.
        offsetPoisiton = LoadVector3(codes[currentIndex++], codes[currentIndex++], codes[currentIndex++]);	//オフセット位置

		sizeWidth = float.Parse(codes [currentIndex++], CultureInfo.InvariantCulture);																	//横サイズ
		sizeHeight = float.Parse(codes [currentIndex++], CultureInfo.InvariantCulture);																	//縦サイズ
        // Column 11, parsed as an unsigned integer and cast without a range check.
        dataType = (HITDATA_TYPE)uint.Parse(codes [currentIndex++]);									//攻撃か分析情報に使う場合かを０，１で認識		
	}
}
