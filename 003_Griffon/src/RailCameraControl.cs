/*
 * Rail camera following a target along three splines built from 'c' rows: camera positions,
 * look-at points and reference player positions; an 'f' row sets field width, FOV, correction
 * factors and the mapping from x to spline parameter. Each update turns the target's x into a
 * spline position, linearly for two rows or by iterative search for three or more, then adds z and
 * y corrections from the target's depth offset and reports a 0 to 100 stage rate from the camera's
 * x.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

public class RailCameraControl : CameraControl
{
	Vector2 m_fieldSize = Vector2.zero;
	Vector3 m_revisedParam = Vector3.zero;
	float m_moveRaito;
	float m_offsetRaito;
	/// <summary>
	/// LoadCameraData appends rows without clearing, while the splines are reset and rebuilt from
	/// the whole list on each load.
	/// </summary>
	public List<CameraData> m_listCameraData = new List<CameraData>();
	public CameraSpline m_splineCamera = new CameraSpline();
	public CameraSpline m_splineTarget = new CameraSpline();
	public CameraSpline m_splinePlayer = new CameraSpline();
	public float m_playTime = 0;
	Vector3 m_localCameraPosition = Vector3.zero;
	Vector3 m_localCameraOffset = Vector3.zero;
	Vector3 m_targetPostion = Vector3.zero;
	Vector3 m_targetPostionOffset = Vector3.zero;

	public RailCameraControl (GameObject gameObject) : base(gameObject) { }


	public override float GetCameraTargetDistance()
	{
		return m_localCameraPosition.z + m_targetPostionOffset.z;
	}

	public override bool LoadCameraData(List<string> stringList)
	{
		if (stringList.Count == 0) {
			return false;
		}

		// Lines starting with '#' are comments; lines with an empty first field are skipped.
		foreach(string lineCode in stringList) {
			string[] split = lineCode.Split(',');
			if (split[0].Length == 0 || split[0].Substring(0,1) == "#") {
				continue;
			}
			// Only the first character counts; keys other than 'f' and 'c' are ignored. An 'f' row
			// needs 8 fields, a 'c' row 10.
			char key = char.Parse(split[0].Substring(0,1));
			if (key == 'f') {
				m_fieldSize.x = float.Parse(split[1], CultureInfo.InvariantCulture);
				m_fieldSize.y = float.Parse(split[2], CultureInfo.InvariantCulture);
				SetFOV(float.Parse(split[3], CultureInfo.InvariantCulture));
				m_revisedParam.y = float.Parse(split[4], CultureInfo.InvariantCulture);
				m_revisedParam.z = float.Parse(split[5], CultureInfo.InvariantCulture);
				m_moveRaito = float.Parse(split[6], CultureInfo.InvariantCulture);
				m_offsetRaito = float.Parse(split[7], CultureInfo.InvariantCulture);

			} else if (key == 'c') {
				int ln = 1;
				CameraData cameraData = new CameraData();
				cameraData.cameraPos = new Vector3( float.Parse(split[ln++], CultureInfo.InvariantCulture), float.Parse(split[ln++], CultureInfo.InvariantCulture), float.Parse(split[ln++], CultureInfo.InvariantCulture) );
				cameraData.targetPos = new Vector3( float.Parse(split[ln++], CultureInfo.InvariantCulture), float.Parse(split[ln++], CultureInfo.InvariantCulture), float.Parse(split[ln++], CultureInfo.InvariantCulture) );
				cameraData.playerPos = new Vector3( float.Parse(split[ln++], CultureInfo.InvariantCulture), float.Parse(split[ln++], CultureInfo.InvariantCulture), float.Parse(split[ln++], CultureInfo.InvariantCulture) );
				m_listCameraData.Add( cameraData );
			}
		}

		if (m_splineCamera != null) {
			m_splineCamera.Reset();
			foreach ( CameraData cam in m_listCameraData)
			{
				m_splineCamera.AddPoint(cam.cameraPos);
			}
		}
		if (m_splineTarget != null) {
			m_splineTarget.Reset();
			foreach(CameraData cam in m_listCameraData)
			{
				m_splineTarget.AddPoint(cam.targetPos);
			}
		}
		if (m_splinePlayer != null) {
			m_splinePlayer.Reset();
			foreach(CameraData cam in m_listCameraData)
			{
				m_splinePlayer.AddPoint(cam.playerPos);
			}
		}

		return true;
	}

	// ゲームループから呼ばれます。
	public override void OnUpdate () {
		// With fewer than two rows, position and look-at are left untouched.
		if (m_listCameraData.Count <= 1) {
			return;
		}

		Vector3 before_localCameraPosition = m_localCameraPosition;
		Vector3 before_targetPostion = m_targetPostion;
		Vector3 player_localPostion = Vector3.zero;

		// ターゲットのローカルポジションを取得
		Vector3 targetLocalPos = Vector3.zero;
		if (cameraTargetObject != null) {
			targetLocalPos = GetCameraTargetPosition();
		}

			if (m_listCameraData.Count == 2) {
				CameraData cameraData0 = m_listCameraData[0];
				CameraData cameraData1 = m_listCameraData[1];

				float tx = cameraData0.playerPos.x - cameraData1.playerPos.x;
				float px = cameraData0.playerPos.x - targetLocalPos.x;
				// ratio is the target's percentage of the way from row 0 to row 1 in player x,
				// unclamped: rows at x 0 and 10 with target x 5 give tx -10, px -5, ratio 50, the
				// midpoint of all three pairs.
				float ratio = (float)((px*100 ) / tx);

				Vector3 diff = cameraData1.cameraPos - cameraData0.cameraPos;
				before_localCameraPosition = cameraData0.cameraPos + (ratio * diff) / 100;

				Vector3 diff2 = cameraData1.targetPos - cameraData0.targetPos;
				before_targetPostion = cameraData0.targetPos + (ratio * diff2) / 100;

				Vector3 diff3 = cameraData1.playerPos - cameraData0.playerPos;
				player_localPostion = cameraData0.playerPos + (ratio * diff3) / 100;
			}
			else if (m_listCameraData.Count >= 3) {
				float offset = m_offsetRaito;

				// カメラの移動可能範囲
				float targetPosX = targetLocalPos.x;
				if (targetLocalPos.x >= m_fieldSize.x/2)
				{
					targetPosX = m_fieldSize.x/2;
				}
				else if (targetLocalPos.x <= (-m_fieldSize.x/2))
				{
					targetPosX = -(m_fieldSize.x/2);
				}

				// Arithmetically equal to targetPosX; play maps x in [-m/2, m/2] to [0, 1], e.g.
				// move ratio 20 and x 5 give 0.75, which m_offsetRaito then scales into the spline
				// parameter.
				float makePosX = (targetPosX*100/m_moveRaito*m_moveRaito)/100;


				float play = (makePosX + m_moveRaito*0.5f) / m_moveRaito;

				//プレイヤーはカメラのターゲットオブジェクトと同じオブジェクトではないので補正をかける
				player_localPostion = m_splinePlayer.GetPositionOnLine(play*offset);

				float s = player_localPostion.x - targetPosX;
				float para = 0.001f;
				float abs = Mathf.Abs(s);
				float absHalf = 0;
				Vector3 searchPosition = new Vector3(0, 0, 0);

				// Halving search: the guess rises by half the x error when the player spline is at
				// or left of the target, otherwise falls, until within 0.001 or after 31
				// evaluations; if the first guess is already close, play stays as computed.
				if (abs >= para) {
					int loopCount = 0;
					while(abs >= para){
						absHalf = abs/2;

						if (s <= 0) {
							makePosX = makePosX + absHalf; 
						}else{
							makePosX = makePosX - absHalf;
						}
						play = (makePosX + m_moveRaito*0.5f) / m_moveRaito;
						searchPosition = m_splinePlayer.GetPositionOnLine(play*offset);

						s = searchPosition.x - targetPosX;
						abs = Mathf.Abs(s);

						if (abs < para) {
							break;
						}

						loopCount++;
						if (loopCount > 30) {
							break;
						}
					}
				}

				before_localCameraPosition = m_splineCamera.GetPositionOnLine(play*offset);
				before_targetPostion = m_splineTarget.GetPositionOnLine(play*offset);
			}

		m_localCameraPosition = before_localCameraPosition;
		m_targetPostion = before_targetPostion;

		// カメラの（補正）
		float fromPlayerToTargetZ = targetLocalPos.z - player_localPostion.z;
		// With depth offset d, the z offset becomes d·(1 + revised z) and the y offset revised
		// y·d: d 2, z factor 0.5, y factor 0.25 give 3 and 0.5.
		m_localCameraOffset.z = fromPlayerToTargetZ;
        if (m_localCameraOffset.z != 0){
            m_localCameraOffset.z += m_revisedParam.z * fromPlayerToTargetZ/1.0f;
        }

		m_localCameraOffset.y = 0;
        if (m_revisedParam.y != 0){
            m_localCameraOffset.y = m_revisedParam.y * fromPlayerToTargetZ/1.0f;
        }

		m_targetPostionOffset.z = targetLocalPos.z - player_localPostion.z;

		// オフセット付きでカメラポジションセット
		Position = m_localCameraPosition + m_localCameraOffset;
		// オフセット付きでターゲットセット
		SetLookAt(m_targetPostion + m_targetPostionOffset);

		//stageStrengthでの計算を行うため距離をマイナスして正の値を出す
		 float temp = Mathf.Abs(m_localCameraPosition.x - m_fieldSize.x/2);
        // Distance from the right field edge as a percentage of width: width 40 and camera x 0
        // give 50; the right edge gives 0, the left edge 100.
        UpdateStageEffectRate(temp * 100 / m_fieldSize.x);
	}

	//CamDataの時間を特定のデータから0~100の値で表される動画の再生率のように%に置き換えて計算するメソッド
	public override float GetStageEffectRate() {
		return m_playTime * 0.01f;
	}

	/// <summary>
	/// Clamps so camera positions outside the field cannot push the rate outside 0 to 100.
	/// </summary>
	public override void UpdateStageEffectRate(float rate) {
		m_playTime = Mathf.Clamp(rate, 0, 100);
	}
}
