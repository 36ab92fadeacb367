/*
 * Moves the object along a zigzag between a start point and a target. Setup builds a list of
 * points at regular X steps that alternate between two Z values. When looping, the same X
 * positions are appended in reverse with Z swapped for the way back. Each update steps the time
 * limit and takes the next point once the current one is within 0.2 units. It then requests MOVE
 * in a normalized direction through the shared state controller. The action ends when time runs
 * out, when the list ends without looping, or when the loop count is used up; Dispose clears the
 * move vector.
 */
using UnityEngine;
using System.Collections.Generic;

// 松葉杖型移動AI
public class AIZigZagAction : AIActionBase
{
	protected Vector3 m_targetPosition;
	/// <summary>
	/// Null means the list repeats without limit when looping.
	/// </summary>
	protected int? m_loopCount = null;
	/// <summary>
	/// Null means no time limit; UpdateTimeLimit only counts down a non-null value.
	/// </summary>
	protected float? m_moveTime;
	private Vector3 m_pos;
	private int m_loopCountIndex = 0;

	// 左右のゴール位置のリスト
	protected List<Vector3> m_locations;

	// 振れ幅
	private float m_zPositionTop;

	// ループするかどうか
	protected bool m_loop = true;

	// 現在どこを見てるか
	private int m_index = -1;

	// 今向かっている方向
	private Vector3 m_targetPos = Vector3.zero;

	private float m_xSpace = 1f;        // どの感覚で折り返します。
	private float m_zPositionBottom = 3f;   // 下の辺の横棒のY座標

	public AIZigZagAction(Vector3 vec, Vector3 pos)
	{
		// Field initializers have already run, so this passes xSpace 1, a top Z of 0 (never
		// assigned), and a bottom Z of 3, with no loop and no time limit.
		Setup(vec, pos, null, false, null, m_xSpace, m_zPositionTop, m_zPositionBottom);
	}

	public AIZigZagAction(Vector3 vec, Vector3 pos, float moveTime, bool loop)
	{
		Setup(vec, pos, moveTime, loop, null, m_xSpace, m_zPositionTop, m_zPositionBottom);
	}

	public AIZigZagAction(Vector3 vec, Vector3 pos, float moveTime, bool loop, int loopCount)
	{
		Setup(vec, pos, moveTime, loop, loopCount, m_xSpace, m_zPositionTop, m_zPositionBottom);
	}

	public AIZigZagAction(Vector3 vec, Vector3 pos, float moveTime, bool loop, int loopCount, float xSpace, float zPositionTop, float zPositionBottom)
	{
		Setup(vec, pos, moveTime, loop, loopCount, xSpace, zPositionTop, zPositionBottom);
	}

	private void Setup(Vector3 vec, Vector3 pos, float? moveTime, bool loop, int? loopCount, float xSpace, float zPositionTop, float zPositionBottom)
	{
		// vec is an offset from pos, not an absolute target.
		m_targetPosition = vec + pos;
		m_pos = pos;
		m_moveTime = moveTime;
		m_loop = loop;
		m_loopCount = loopCount;

		m_xSpace = xSpace;
		m_zPositionTop = zPositionTop;
		m_zPositionBottom = zPositionBottom;

		// The list is built before the update is armed, and only X moves toward the target. Every
		// point keeps the start's Y and takes its Z directly from the top or bottom value.
		GetLocations();
		m_actionUpdate = this.UpdateMove;
	}

	public override void Dispose()
	{
		AICore.ObjectStateCtrl.MoveVector = Vector3.zero;
	}
	
	public override AIACTION Type()
	{
		return AIACTION.MOVE;
	}

	private Vector3? GetNextLocation()
	{
		// m_index starts at -1, so the first call returns element 0.
		m_index++;

		// indexが終了点を超えていたら終了
		if (m_index >= m_locations.Count)
		{
			// ループしないならnullを返して終了
			if (m_loop == false) return null;
			
			// ループさせる
			m_index = 0;

			// ループ数が指定されている場合、ループカウントがループ数を超えていたら終了
			if (m_loopCount != null)
			{
				m_loopCountIndex++;
				// With loopCount 2, the first wrap raises the counter to 1 and continues, and the
				// second wrap reaches 2 and returns null, so the list is walked twice. With
				// loopCount 1, it is walked once.
				if (m_loopCountIndex >= m_loopCount)
					return null;
			}
		}

		return m_locations[m_index];
	}

	private void GetLocations()
	{
		m_locations = new List<Vector3>();
		
		// 終了側を帰り道で使うため、Stackを使って逆順でaddしてく
		var revLocs = new Stack<Vector3>();
		
		// 初期位置と目的地の距離を元におおまかな計算
		float dist = Vector3.Distance(m_pos, m_targetPosition);
		
		// 端から端まで見た時のループ回数を元に、
		// １つの頂点らしきものを生成したい感覚がどの程度か計算
		float distPerPoint = dist / (dist/ m_xSpace);
		
		// 生成するのが上向きの向きかのフラグ
		bool isTop = false;
		
		// 初期位置と目的地の距離を元に、
		// distPerPointの倍数だけ始点と終了との間でポイントを生成
		for (float num = 0; num <= dist; num += distPerPoint)
		{
			// 頂点
			float zPos = isTop ? m_zPositionTop : m_zPositionBottom;
			// The step is negated when the target lies at a smaller X, so points always advance
			// from the start toward the target.
			float xPos = m_pos.x > m_targetPosition.x ? num * -1 : num;
			m_locations.Add(new Vector3(m_pos.x + xPos, m_pos.y, zPos));
			
			// ループにするなら帰り道用の頂点をstackしておく
			if (m_loop)
			{
				// Z方向のpositionが異なっているため帰り道のため上下反転させて記録する。
				revLocs.Push(new Vector3(m_pos.x + xPos, m_pos.y, zPos == m_zPositionTop ? m_zPositionBottom : m_zPositionTop));
			}
			
			// 向きを上下反転させる
			isTop = !isTop;
		}
		
		// ため込んだ帰り道用の頂点を反対方向からaddして
		// startPos →　targetPosまで対角線状に上下に振れていく
		// 道が生成される
		while (revLocs.Count > 0)
		{
			// Popping reverses the pushed order. From x 0 to 3 with xSpace 1, top 0 and bottom 3,
			// the outward points have Z 3, 0, 3, 0 at x 0, 1, 2, 3. The way back then runs x 3, 2,
			// 1, 0 with Z 3, 0, 3, 0.
			m_locations.Add(revLocs.Pop());
		}
	}

	// 時間制限があるかどうかのチェック
	protected bool UpdateTimeLimit()
	{
		if (m_moveTime != null)
		{
			// The time is reduced before the check, so a limit of 0.1 with 0.2-second frames ends
			// on the first update.
			m_moveTime -= Time.deltaTime;
			if (m_moveTime < 0) return false;
		}
		return true;
	}

	// 移動を命令する
	protected void RequestMove(Vector3 moveVector)
	{
		// オブジェクトにmoveVectorで移動するように指定
		AICore.ObjectStateCtrl.MoveVector = moveVector.normalized;
		// Only the direction is passed, since the vector is normalized; the distance to the point
		// plays no part in speed.
		AICore.ObjectStateCtrl.RequestState(Griffon.ObjectState.OBJECT_STATE.MOVE);
	}

	// どこへ向かうべきか決めて移動量をセットする
	public bool UpdateMove()
	{
		// Because m_targetPos starts at zero, the first update fetches the first point in the
		// list.
		if (!UpdateTimeLimit()) return false;

		// 目的地がゼロ地点の時は移動開始地点に移動
		if(m_targetPos.Equals(Vector3.zero))
		{
			// 次の地点を取得
			Vector3? nextPos = GetNextLocation();
			
			// nullだったらおしまい
			if (nextPos.HasValue)
				m_targetPos = nextPos.Value;
			else return false;
		}

		// 目的地
		Vector3 targetPosition = m_targetPos - AICore.battleData.CachedTransform.position;

		// 目的地に到着してたら次の地点を取得して再移動
		if (Vector3.Distance(m_targetPos, AICore.battleData.CachedTransform.position) <= 0.2f)
		{
			// 次の地点を取得
			Vector3? nextPos = GetNextLocation();

			// nullだったらおしまい
			if (nextPos.HasValue)
				m_targetPos = nextPos.Value;
			else return false;
		}

		// ゴール目掛けて進む
		RequestMove(targetPosition);
		// The direction was worked out before the arrival check. On the update that switches
		// points, the object still heads for the point just reached, and the new point steers it
		// from the next update.
		return true;
	}
}
