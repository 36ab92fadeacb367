/*
 * Side-scrolling follow camera set up from one comma-separated line. Loading sets a near
 * ("before") and far ("depth") pose and places the "CameraGroundCollision" box; each update blends
 * height, depth and pitch between the poses by the target's z across the "_GroundCollision0" box,
 * and follows the target's x, clamped to the first box's x extent. The blend and follow run only
 * once "_GroundCollision0" has been found.
 */
using UnityEngine;

[System.Serializable]
public class NormalCameraControl : CameraControl
{
	/// <summary>
	/// While true, the next update snaps to the "before" pose and clears the flag.
	/// </summary>
	public bool isCamaraEdit = true;
	public float beforeCameraPosY = 5.8f;
	public float beforeCameraPosZ = 13.0f;
	public float beforeCameraRotX = 20.0f;
	public float depthCameraPosY = 5.8f;
	public float depthCameraPosZ = 13.0f;
	public float depthCameraRotX = 20.0f;
	public float cameraRotY = 180.0f;
	public float cameraRotZ;
	public float AccelerationSpeed = 0.007f;
	public float DecelerationSpeed = 0.003f;
	GameObject castCameraGroundObject;
	BoxCollider castCameraBoxCollider;
	float playerNowX;
	float playerOldX;
	/// <summary>
	/// Applied on the first update that finds the ground collider, then zeroed; zero means no
	/// pending change.
	/// </summary>
	public float m_directFieldOfView;
	BoxCollider m_castGroundBoxCollider;

	public NormalCameraControl (GameObject gameObject) : base(gameObject) { }

	public override float GetCameraTargetDistance()
	{
		return depthCameraPosZ;
	}

	/// <summary>
	/// Only the first line is read; field 0 is skipped and fields 1 to 17 are parsed as
	/// invariant-culture floats, so a shorter line throws. An existing ground box is reused,
	/// otherwise one is created.
	/// </summary>
	public override bool LoadCameraData(System.Collections.Generic.List<string> stringList)
	{
		if (stringList.Count == 0) {
			return false;
		}
		string line = stringList[0];
		string[] split = line.Split(',');
		int ln = 1;
		System.IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;
		beforeCameraPosY = float.Parse(split[ln++], inv);
		beforeCameraPosZ = float.Parse(split[ln++], inv);
		beforeCameraRotX = float.Parse(split[ln++], inv);
		depthCameraPosY = float.Parse(split[ln++], inv);
		depthCameraPosZ = float.Parse(split[ln++], inv);
		depthCameraRotX = float.Parse(split[ln++], inv);
		cameraRotY = float.Parse(split[ln++], inv);
		cameraRotZ = float.Parse(split[ln++], inv);
		AccelerationSpeed = float.Parse(split[ln++], inv);
		DecelerationSpeed = float.Parse(split[ln++], inv);
		Vector3 castGroundPos = new Vector3(float.Parse(split[ln++], inv), float.Parse(split[ln++], inv), float.Parse(split[ln++], inv));
		Vector3 castGroundSize = new Vector3(float.Parse(split[ln++], inv), float.Parse(split[ln++], inv), float.Parse(split[ln++], inv));
		m_directFieldOfView = float.Parse(split[ln++], inv);
	
		GameObject castGroundObject = GameObject.Find("CameraGroundCollision");
		if (castGroundObject) {
			BoxCollider castGroundBoxCollider = castGroundObject.GetComponent<BoxCollider>();
			castGroundObject.transform.position = castGroundPos;
			castGroundBoxCollider.size = castGroundSize;
		}
		else {
			castGroundObject = new GameObject();
			castGroundObject.name = "CameraGroundCollision";
			castGroundObject.transform.position = castGroundPos;
			BoxCollider castGroundBoxCollider = castGroundObject.AddComponent<BoxCollider>();
			castGroundBoxCollider.size = castGroundSize;
		}

		Position = new Vector3(Position.x, beforeCameraPosY, beforeCameraPosZ);
		Rotation = Quaternion.Euler(beforeCameraRotX, cameraRotY, cameraRotZ);
		if (cameraStopper != null)
		{
			cameraStopper.ResetCameraStopper();
		}

		return true;
	}

	public override void SetTargetObject(GameObject target)
	{
		base.SetTargetObject(target);
		if (target == null) {
			return;
		}

		// Starts both tracked x values and the camera x at the target, so following begins without
		// a jump.
		playerNowX = target.transform.position.x;
		playerOldX = target.transform.position.x;
		Vector3 pos = Position;
		pos.x = playerOldX;
		Position = pos;
	}

	public override void OnUpdate()
	{
		if (isCamaraEdit) {
			Position = new Vector3(Position.x, beforeCameraPosY, beforeCameraPosZ);
			Rotation = Quaternion.Euler(beforeCameraRotX, cameraRotY, cameraRotZ);
			isCamaraEdit = false;
		}
		
		if (castCameraGroundObject == null) {
			castCameraGroundObject = GameObject.Find("CameraGroundCollision");
			if (castCameraGroundObject != null) {
				castCameraBoxCollider = castCameraGroundObject.GetComponent<BoxCollider>();
			}
		}

		if (m_castGroundBoxCollider == null) {
			GameObject CastQueObject = GameObject.Find("_GroundCollision0");
			if (CastQueObject != null) {
				m_castGroundBoxCollider = CastQueObject.GetComponent<BoxCollider> ();
			}
		}

		Vector3 targetLocalPos = GetCameraTargetPosition();

		if (m_castGroundBoxCollider != null)
		{
			if (m_directFieldOfView != 0) {
				SetFOV(m_directFieldOfView);
				m_directFieldOfView = 0;
			}

			playerNowX = targetLocalPos.x;

			Vector3 pos = Position;
			float size = m_castGroundBoxCollider.size.z;
			// A box with size.z at most 1 is treated as a scaled unit box, taking its depth from
			// localScale.z.
			if (size <= 1.0f) {
				size = m_castGroundBoxCollider.gameObject.transform.localScale.z;
			}

			// difference is the target's z distance from the box's low-z edge; ratio is its
			// percentage of the depth, unclamped. With centre 0, depth 10, before Y 5.8 and depth
			// Y 8.8, target z -5 gives ratio 0 and y 8.8, z 5 gives ratio 100 and y 5.8.
			float difference = (float)((targetLocalPos.z - m_castGroundBoxCollider.transform.position.z) + (size / 2.0f));
		    float ratio = (float)((difference * 100 ) / size);
			float diff_y = depthCameraPosY - beforeCameraPosY;
			float cameraPos_y = (float)((diff_y * ratio) / 100);
			float diff_z = depthCameraPosZ - beforeCameraPosZ;
			float cameraPos_z = (float)((diff_z * ratio) / 100);
			float diff_rot_x = depthCameraRotX - beforeCameraRotX;
			float rot_x = (float)((diff_rot_x * ratio) / 100);

			pos.y = depthCameraPosY - cameraPos_y;
			pos.z = depthCameraPosZ - cameraPos_z;
			float rotX = depthCameraRotX - rot_x;
			Rotation = Quaternion.Euler(rotX, cameraRotY, cameraRotZ);

			Vector3 na = pos;
			// The sign of the target's offset from the previous camera x picks which side to
			// clamp; at zero none is applied.
			float targetDifferenceX = (float)(playerNowX - na.x);

			// Without a stopper hit the camera jumps to the target x before clamping; with a hit
			// it keeps its previous x.
			if (cameraStopper == null || !cameraStopper.IsHit()) {
				na.x = targetLocalPos.x;
			}

			// Moving right, the camera never passes the target or the right edge of the
			// "CameraGroundCollision" box; the left branch mirrors this.
			if (targetDifferenceX > 0)
			{
				float quePos_cx_max = (castCameraGroundObject.transform.position.x + (castCameraBoxCollider.size.x * 0.5f));
				if (playerNowX <= na.x) {
					na.x = playerNowX;
				}
				if (na.x > quePos_cx_max) {
					na.x = quePos_cx_max;
				}
			}
			else if (targetDifferenceX < 0)
			{
				float quePos_cx_min =  castCameraGroundObject.transform.position.x - castCameraBoxCollider.size.x  * 0.5f;
				if (playerNowX >= na.x) {
					na.x = playerNowX;
				}
				if (na.x < quePos_cx_min) {
					na.x = quePos_cx_min;
				}
			}

			Position = na;
		}
	}
}
