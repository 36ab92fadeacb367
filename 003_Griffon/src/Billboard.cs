/*
 * Turns the object toward the main camera every frame while kousin is on. The camera transform is
 * cached and dropped whenever updates stop or no main camera exists, so it is looked up again
 * later.
 */
using UnityEngine;

public class Billboard : GriffonBehaviour
{
	//向き
	public enum AimType
	{
		Full = 0,	//全方位
		Y_Only,		//回転はY軸のみ
	}

	[SerializeField] private AimType type;	//向きタイプ

	private UnityEngine.Transform CameraTransform { get; set; }

	private Vector3 forward;
	private Vector3 v;

	//更新判定
	[SerializeField] private bool kousin = true;

	// Use this for initialization
	void Start() {
	}
	
	// Update is called once per frame
	void Update() {
		//更新設定を「する」である
		if( kousin == true && Camera.main != null )
		{
			//カメラの情報を取得
			if( CameraTransform == null ) CameraTransform = Camera.main.transform;

			//スイッチ
			switch( type )
			{
			case AimType.Full:
                // The object's forward points against the camera's view direction, and it takes
                // the camera's up.
                forward = -CameraTransform.forward;
                transform.rotation = Quaternion.LookRotation(forward, CameraTransform.up);
				break;
			case AimType.Y_Only:
				v = CameraTransform.position - transform.position;
				// Keeping only the height difference makes the LookAt target the camera at the
				// object's own height, so the object turns only around Y.
				v.x = v.z = 0.0f;
				transform.LookAt(CameraTransform.position - v );
				break;
			}
		}
		else if( CameraTransform != null )
		{
			CameraTransform = null;
		}
	}
}
