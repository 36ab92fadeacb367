/*
 * Moves a dropped item toward the local player's character and removes it on arrival. While the
 * child animation plays, the item drifts forward and records its position; afterwards it
 * interpolates from there to the player over about 0.4 seconds and is destroyed.
 */
using UnityEngine;
using Game.Manager;
using Game;

/// <summary>
/// ドロップアイテム.
/// </summary>
public class DropItemController : MonoBehaviour
{
	#region public メソッド
	/// <summary>ターゲットオブジェクト.</summary>
	public GameObject targetObject;
	
	#endregion
		
	#region private メソッド
	
	private Vector3 startPosition;
	
	private float t;
	
	private Animation dropItemAnimation;
	
	//イージングの強さ
	private float smooth = 2.5f;
		
	/// <summary>開始.</summary>
	private void Start()
	{
		dropItemAnimation = base.gameObject.GetComponentInChildren< Animation >();

		if( CharaManager.GetInstance().SelfObject != null ) {
			targetObject = CharaManager.GetInstance().SelfObject.gameObject;
		}
		else {
			Destroy( base.gameObject );
		}
	}
	
	/// <summary>更新.</summary>
	private void Update()
	{
		if( targetObject == null ) {
			return;
		}
		
		if( dropItemAnimation.isPlaying ) {
			base.transform.position += base.transform.forward * 0.02f;
			startPosition = base.transform.position;
		}
		else if( targetObject != null ) 
		{
			// t grows by 2.5 per second, so it passes 1 after about 0.4 s; the target height is
			// fixed at 0.5.
			t += Time.deltaTime * smooth;
  			base.transform.position = Vector3.Lerp( startPosition, new Vector3( targetObject.transform.position.x, 0.5f, targetObject.transform.position.z ), t );
			if( t > 1.0f ) {
				Destroy( base.gameObject );
			}
		}
	}
	#endregion
}
