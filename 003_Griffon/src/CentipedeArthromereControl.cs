/*
 * Handles one centipede body segment. ArthromereControl adds this component and calls Init; Start
 * then gives the segment a solid collider on the Enemy layer, a blink component for hit flashes,
 * and a damage collision that reports to the head's DamageController. ArthromereControl forwards
 * hits to OnDamage and breaks to OnBroken, which plays a break effect and deactivates the segment.
 */
using UnityEngine;

/// <summary>
/// ゲエェジャムカデのアクロメア（環節）部分の制御
/// </summary>
public class CentipedeArthromereControl : MonoBehaviour
{
    private MaterialWhiteBlink damageFlash;
    private ArthromereControl partsCtrl;
    private EffectRootController effectRoot;
    /// <summary>
    /// Owns the effects this segment requests and is disposed together with it.
    /// </summary>
    private EffectOwner effectOwner = new EffectOwner();

    #region 参照用
    public Vector3 Position
    {
        get { return base.gameObject.transform.position; }
        set { base.gameObject.transform.position = value; }
    }
    #endregion

    // BrokenControlクラスに初期化
    public void Init( ArthromereControl _partsCtrl )
    {
        this.partsCtrl = _partsCtrl;
    }

    void OnDestroy()
    {
        effectOwner.Dispose();
    }

    // MoveColliderを追加する
    private void AddMoveCollision()
    {
        base.gameObject.layer = LayerMask.NameToLayer( "Enemy" );

        // The collider sits 1.5 up and 1 back from the pivot; the damage box below shares that
        // center but is wider, thinner and a trigger.
        BoxCollider boxCol = base.gameObject.AddComponent<BoxCollider>();
        boxCol.size = new Vector3( 3.0f, 3.0f, 4.0f );
        boxCol.center = new Vector3( 0, 1.5f, -1.0f );
        boxCol.isTrigger = false;
    }

    // DamageBox追加
    private void SetupDamageBox( DamageCollisionComponent damageCol )
    {
        damageCol.DamageBox.size = new Vector3( 5.0f, 3.0f, 2.0f );
        damageCol.DamageBox.center = new Vector3( 0, 1.5f, -1.0f );
        damageCol.DamageBox.isTrigger = true;
    }

    private void Start()
    {
        // エフェクトの根を取得
        effectRoot = EffectRootController.FindEffectRoot();

        // ダメージを受けたとき被弾モーションと同じようなフラッシュを演出
        damageFlash = this.gameObject.AddComponent<MaterialWhiteBlink>();

        // 移動用コリジョン
        this.AddMoveCollision();

        // ダメージ判定用コリジョン
        DamageController masterDmgCtrl = partsCtrl.MainBody.GetComponentInChildren<DamageController>();
        // Hits on the segment are passed to the head's DamageController, so the segment shares the
        // head's damage handling.
        DamageCollisionComponent damageCol = DamageCollisionComponent.AddDamageCollision( gameObject );
        damageCol.MasterDamageController = masterDmgCtrl;                                          // 親のDamageControllerを設定
        damageCol.CreateDamageCollision();
        this.SetupDamageBox( damageCol );
    }


    #region パーツのダメージ／破壊応答
    public void OnDamage()
    {
        damageFlash.IsWhiteBlinking = true;
    }
    public bool OnBroken()
    {
        // 破壊しているのにこれ以上破壊できない
        if ( !gameObject.IsActiveInHierarchy() )
        {
            // An inactive segment counts as already broken, so repeated calls return false and the
            // caller sees no new break.
            return false;
        }
        {
            // 破壊エフェクト
            EffectLoadNotification notification = new EffectLoadNotification( effectOwner );
            notification.OnResultGameObject = ( effect) =>
            {
                // The effect may finish loading after the segment is destroyed, so the callback
                // checks both objects before moving the effect to the segment's position.
                if ( effect != null && base.gameObject != null )
                {
                    effect.transform.position = base.gameObject.transform.position;
                }
            };
            effectRoot.CreateEffect( 50000062, false, notification );

        }
        {
            // The segment is deactivated after the effect request; an inactive object keeps its
            // transform, so the callback can still read its position.
            base.gameObject.SetActive( false );
        }
        return true;
    }
    #endregion
}
