/*
 * Moves a rigidbody box after the camera target on each physics step and stops it when it collides
 * on the side it is heading toward. It records which side was hit and, for event walls, the wall's
 * event ID. Init must run before FixedUpdate, because it finds the camera component, main camera
 * and rigidbody that UpdateCameraStopper uses without null checks, and it sizes the box to the
 * view. Hit state clears when the collision ends, when the static scroll-stop event reports the
 * hit wall inactive, or through ResetCameraStopper.
 */
using UnityEngine;

/// <summary>
/// カメラのスクロール制御操作
/// </summary>
public class CameraScrollStopper : MonoBehaviour
{

    /// <summary>
    /// ストッパーのサイズをカメラの画角に合わせるための定数
    /// </summary>
    private const float alignmentStopperSizeScale = 0.7f;
    
    /// <summary>
    /// 衝突の結果
    /// </summary>
    public enum HITSTATE
    {
        /// <summary>
        /// Set by OnCollisionEnter: LEFT when the contact point has a larger x than the box centre,
        /// RIGHT otherwise, including an equal x.
        /// </summary>
        LEFT,
        RIGHT
    }
    
   /// <summary>
    /// カメラのコンポーネント
    /// </summary>
    private CameraComponent cameraComp;

    /// <summary>
    /// メインカメラのパラメーター
    /// </summary>
    private Camera mainCameraData;
    
    /// <summary>
    /// カメラ移動させるための剛体
    /// </summary>
    private Rigidbody rigidBody;

    /// <summary>
    /// ステートマネージャー
    /// </summary>
    private ObjectStateController stateCtrl;
    
    
    /// <summary>
    /// カメラの一つ前の位置
    /// </summary>
    private Vector3 lastCameraTargetPosition;

    /// <summary>
    /// カメラの衝突方向をViewで表示
    /// </summary>
    [SerializeField]
    private HITSTATE? nowHitState;
    
    /// <summary>
    /// カメラがヒットしているオブジェクトのイベントID
    /// </summary>
    [SerializeField]
    private uint hitWallEventID;

    /// <summary>
    /// 自身のトランスフォームを取得
    /// </summary>
    private Transform CachedTransform { get; set; }

    /// <summary>
    /// ストッパーが衝突しているか
    /// </summary>
    public bool IsHit()
    {
        return nowHitState != null;
    }

    /// <summary>
    /// ストッパーが左で衝突しているか
    /// </summary>
    public bool IsLeftHit()
    {
        return nowHitState != null &&
                nowHitState.Value == HITSTATE.LEFT;
    }

    /// <summary>
    /// ストッパーが右で衝突しているか
    /// </summary>
    public bool IsRightHit()
    {
        return nowHitState != null &&
                nowHitState.Value == HITSTATE.RIGHT;
    }

    /// <summary>
    /// Called from CameraComponent.Awake when a stopper is assigned, so Camera.main and its parent
    /// CameraComponent must already be reachable.
    /// </summary>
    public void Init()
    {
        this.cameraComp = CameraUtil.FindCameraComponent();
        this.mainCameraData = CameraUtil.FindMainCamera();
        this.rigidBody = gameObject.rigidbody;
        CachedTransform = transform;
        // With no camera control attached, GetCameraTargetDistance returns 10, so the box is sized
        // for that distance.
        this.SetStopperSize(cameraComp.GetCameraTargetDistance());
    }
    
    void Awake()
    {
        if(CachedTransform != null)
        {
            CachedTransform = transform;
        }
    }
	void Start () 
    {
        // The event is static, so the handler is removed in OnDestroy to keep it from reaching a
        // destroyed component.
        ScrollStopController.OnChangeActiveScrollStop += OnChangeEventRect;
	}

    /// <summary>
    /// エンティティが破棄されたら通知を外す
    /// </summary>
    void OnDestroy()
    {
        ScrollStopController.OnChangeActiveScrollStop -= OnChangeEventRect;
    }

    /// <summary>
    /// カメラがスクロールしない場所に居るため
    /// カメラの移動停止をキャンセルするために呼び出す
    /// </summary>
    public void ResetTargetPosition()
    {
        if(this.cameraComp == null)
        {
            return;
        }
        // Storing the new target as the last position makes the next FixedUpdate see zero
        // movement, so a jump is not read as motion toward a wall; the box moves through its
        // transform, not the rigidbody.
        this.lastCameraTargetPosition = this.cameraComp.GetCameraTargetPosition();
        CachedTransform.position = lastCameraTargetPosition;
        CachedTransform.rotation = Quaternion.identity;
    }

    /// <summary>
    /// スケールをカメラから見てきれいに収まるようにする
    /// </summary>
    /// <param name="distance">キャラクター間の距離</param>
    public void SetStopperSize(float distance)
    {
        // Half the view width at the given distance, distance × tan(fov/2) × aspect, scaled by
        // 0.7: distance 10, fov 60 and aspect 16/9 give 10 × 0.577 × 1.778 × 0.7 ≈ 7.18.
        float scale = distance * Mathf.Tan(mainCameraData.fieldOfView * 0.5f * Mathf.Deg2Rad) * mainCameraData.aspect * alignmentStopperSizeScale;
        CachedTransform.localScale  = new Vector3(scale, 2.0f, 2.0f);
    }

	/// <summary>
    /// 毎フレーム呼ばれる
    /// 物理関連(衝突処理)呼び出しチック 
	/// </summary>
	void FixedUpdate () 
    {
        UpdateCameraStopper();
	}

    /// <summary>
    /// カメラのスクロールを禁止させる
    /// </summary>
    private void UpdateCameraStopper()
    {
        // 現在のカメラの位置更新
        var cameraTargetPosition = this.cameraComp.GetCameraTargetPosition();
        // Movement is the change in target position between two physics steps;
        // BattleData.VectorToDirection takes only its x component.
        Vector3 directionVec = cameraTargetPosition - this.lastCameraTargetPosition;
        // A squared length above 0.00001, about 0.0032 units of travel, counts as movement; below
        // that, the box snaps to the target only when nothing is hit.
        this.lastCameraTargetPosition = cameraTargetPosition;
        
        // 移動の方向取得
        DIRECTION direction = BattleData.VectorToDirection(directionVec.x);

        // 移動していなければチェックしない
        if(directionVec.sqrMagnitude > 0.00001f)
        {
            // 右上移動と左上移動を禁止
            if(direction == DIRECTION.RIGHT && !IsRightHit() ||
               direction == DIRECTION.LEFT && !IsLeftHit())
            {
                // カメラストッパーのオブジェクトの座標とカメラの座標の差を求める
                float pointAtoBDistanceX = cameraTargetPosition.x - CachedTransform.position.x;
                
                // ストッパー消失していたら移動可     
                if(!IsHit() || 
                    // カメラの方向がストッパーと逆ならば移動可
                    (direction == DIRECTION.RIGHT && IsLeftHit() && pointAtoBDistanceX < 0.0f) ||
                    (direction == DIRECTION.LEFT && IsRightHit() && pointAtoBDistanceX > 0.0f))
                {
                    //　左上と右上戻すとき壁（クリープ）を通過するため速度でなく座標で移動する
                    var pos = cameraTargetPosition;
                    // Reached when nothing is hit, or when the hit side is opposite the motion and
                    // the target lies past the box (moving right, LEFT hit, target x below the box
                    // x). MovePosition is used instead of velocity so the box passes back through
                    // walls, and directionVec × smoothDeltaTime puts it slightly ahead of the
                    // target.
                    rigidBody.MovePosition(pos + directionVec * Time.smoothDeltaTime);
                }
                else
                {
                    // ストッパーがあるため停止
                    rigidBody.velocity = Vector3.zero;
                    // Other moving cases freeze the box, such as moving right while hit LEFT with
                    // the target right of the box; moving toward the side already hit changes
                    // nothing.
                    rigidBody.angularVelocity = Vector3.zero;
                }
            }
        }
        else if(!IsHit())
        {
            //　移動していない時カメラを削除しない限り起こらないはず
            rigidBody.MovePosition(cameraTargetPosition);
        }
    }

    /// <summary>
    /// 当たり判定に触れたら呼ばれるイベント
    /// </summary>
    /// <param name="collision"></param>
    void OnCollisionEnter(Collision collision)
    {
        // カメラストッパーのオブジェクトの座標と当たったカメラの点の座標の差を求める
        if(CachedTransform.position.x < collision.contacts[0].point.x)
        {
            this.nowHitState = HITSTATE.LEFT;
        }
        else
        {
            this.nowHitState = HITSTATE.RIGHT;
        }
        
        //　カメラストッパーを停止
        rigidBody.velocity = Vector3.zero;
        rigidBody.angularVelocity = Vector3.zero;

        //　イベントのオブジェクトを当たり判定付きの壁かどうか調べ、条件を満たせばIDを格納
        var eventRectInfo = Game.Manager.ManagerBase<Game.Blocks.BlockManager>.GetInstance().FindRectInfoFromGameObject(collision.gameObject);
        if(eventRectInfo != null)
        {
            // Only colliders that BlockManager maps to rect info update the ID; other hits keep
            // the previous value.
            this.hitWallEventID = eventRectInfo.eventID;
        }
    }

    /// <summary>
    /// 当たり判定から離れたら呼ばれる
    /// </summary>
    /// <param name="collision"></param>
    void OnCollisionExit(Collision collision)
    {
        this._OnCollisionExit();
    }

    /// <summary>
    /// 当たり判定から離れた時の初期化処理
    /// </summary>
    private void _OnCollisionExit()
    {
        // Zero marks no event wall; OnChangeEventRect compares incoming IDs against this field.
        this.nowHitState = null;
        this.hitWallEventID = 0;
    }

    /// <summary>
    /// イベント領域切り替え時に呼ばれる
    /// </summary>
    /// <param name="info">イベント領域情報</param>
    private void OnChangeEventRect(Game.Blocks.BlockManager.RectInfo info)
    {
        if(info == null)
        {
            return;
        }

        // 衝突しているイベント領域が非アクティブになった場合、
        if(info.isActive == false
            && info.eventID == this.hitWallEventID)
        {
            // The wall being hit turning inactive counts as leaving it, so the hit clears and the
            // camera can scroll again.
            this._OnCollisionExit();
        }
    }

    /// <summary>
    /// スクロールストッパーをリセット
    /// </summary>
    public void ResetCameraStopper()
    {
        this._OnCollisionExit();
    }
}
