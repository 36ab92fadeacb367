/*
 * Holds the normal-stage camera's tuning values for editing. EditNormalCameraComponent waits until
 * the scene camera has a control. CopyCameraParam then copies that control's values and FOV into a
 * NormalCameraEditParam. MakeCameraControlCode turns those values into one separated text line.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;

/// <summary>
/// カメラエディターで使うパラメータです
/// </summary>
public class NormalCameraEditParam
{
	// 保存時に文字列から文字列を生成するための区切り文字です
	const string SAVETEXT_TAG = ",";
	
	// 保存した際に一時的に使用するパス
	const string TempSaveDataPath = "TempCameraData.txt";

	// ノーマルステージンカメラ補正
	public float cameraRotZ = 0.0f;

	/// <summary>
	/// Has no default; only CopyCameraParam fills it.
	/// </summary>
	public float FOV;
	public float beforeCameraPosY = 5.8f;
	public float beforeCameraPosZ = 13.0f;
	public float beforeCameraRotX = 20.0f;
	public float depthCameraPosY	= 5.8f;
	public float depthCameraPosZ	= 13.0f;
	public float depthCameraRotX	= 20.0f;
	public float cameraRotY		= 180.0f;
	public float AccelerationSpeed = 0.007f;
	public float DecelerationSpeed = 0.003f;

	/// <summary>
	/// Writes ten values in a fixed order, each followed by the separator, including the last. A
	/// reader must use the same order. FOV is not written. ToString uses the invariant culture, so
	/// the decimal mark is always a dot.
	/// </summary>
	public string MakeCameraControlCode(string separateWord)
	{
		// With the defaults and "," this gives "5.8,13,20,5.8,13,20,180,0,0.007,0.003,".
		// cameraRotZ follows cameraRotY even though it is declared first.
		string controlCode = string.Empty;

		controlCode += beforeCameraPosY.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += beforeCameraPosZ.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += beforeCameraRotX.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += depthCameraPosY.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += depthCameraPosZ.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += depthCameraRotX.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += cameraRotY.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += cameraRotZ.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += AccelerationSpeed.ToString(CultureInfo.InvariantCulture) + separateWord;
		controlCode += DecelerationSpeed.ToString(CultureInfo.InvariantCulture) + separateWord;

		return controlCode;
	}
	public float GetFOV()
	{
		return FOV;
	}
}

public class EditNormalCameraComponent : CameraComponent
{
	public NormalCameraControl CameraCtrl = null;
	/// <summary>
	/// Requires Start to have finished waiting so that CameraCtrl is set. Every field of the
	/// destination is overwritten.
	/// </summary>
	public void CopyCameraParam(NormalCameraEditParam CameraParam)
	{
		CameraParam.beforeCameraPosY	= CameraCtrl.beforeCameraPosY;
		CameraParam.beforeCameraPosZ	= CameraCtrl.beforeCameraPosZ;
		CameraParam.beforeCameraRotX	= CameraCtrl.beforeCameraRotX;
		CameraParam.depthCameraPosY	= CameraCtrl.depthCameraPosY;
		CameraParam.depthCameraPosZ	= CameraCtrl.depthCameraPosZ;
		CameraParam.depthCameraRotX	= CameraCtrl.depthCameraRotX;
		CameraParam.cameraRotY		= CameraCtrl.cameraRotY;

		CameraParam.cameraRotZ = CameraCtrl.cameraRotZ;

		CameraParam.AccelerationSpeed = CameraCtrl.AccelerationSpeed;
		CameraParam.DecelerationSpeed = CameraCtrl.DecelerationSpeed;

		CameraParam.FOV = CameraCtrl.GetFOV();
	}

	public IEnumerator Start()
	{
		CameraComponent CameraComp = CameraUtil.FindCameraComponent();
		CameraCtrl = null;
		// Polls once per frame until the camera component reports a control.
		while(CameraComp.GetCameraControl() == null)
		{
			yield return null;
		};

		// The as-cast leaves CameraCtrl null when the control is not a NormalCameraControl.
		CameraCtrl = CameraComp.GetCameraControl() as NormalCameraControl;
		yield break;
	}

} // EditNormalCameraComponent
