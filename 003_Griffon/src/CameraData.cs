/*
 * Holds three Unity world positions: the camera, the point it looks at, and the player.
 */
using UnityEngine;

public struct CameraData{
	// カメラ位置
	public Vector3 cameraPos;
	// カメラターゲット位置
	public Vector3 targetPos;
	// プレイヤー位置
    public Vector3 playerPos;
}
