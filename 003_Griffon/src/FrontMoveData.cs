/*
 * Parses an 'f' row into a timed movement: start time, duration and a displacement vector. The
 * loader keeps these apart from the other sub-records.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// エフェクトデータ
/// </summary>
public class FrontMoveData : ActionDataBase
{
	public float moveStartTime;				//スタート時間
	public float moveTime;					//かかる時間
	public Vector3 move;						//移動量

	public FrontMoveData(string[] codes)
	{
		if (codes == null)
			return;

		Load(codes);
	}

    private void Load(string[] codes)
	{
        int currentIndex = 1;

		// Columns 1 and 2 are skipped. Start time and duration come from columns 3 and 4.
		currentIndex++;
		currentIndex++;
		moveStartTime = float.Parse (codes[currentIndex++], CultureInfo.InvariantCulture);												// 指定開始時間
		moveTime = float.Parse (codes[currentIndex++], CultureInfo.InvariantCulture);														// 指定終了時間
        // The index is already 5 at this point. The assignment fixes the vector to columns 5, 6
        // and 7.
        currentIndex = 5;
		move = new Vector3 (float.Parse(codes[currentIndex++], CultureInfo.InvariantCulture), float.Parse(codes[currentIndex++], CultureInfo.InvariantCulture), float.Parse(codes[currentIndex++], CultureInfo.InvariantCulture));
	}
}
