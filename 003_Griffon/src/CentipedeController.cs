/*
 * Links the centipede's health to its body. Setup code gives this controller a root object, a head
 * and segments, which are handed to an ArthromereControl. On Start it lines the body up and
 * subscribes to the head's damage and death notices; OnDestroy unsubscribes and destroys the root
 * object 0.1 seconds later. Each hit flashes every segment, and the health rate left after the hit
 * decides through a nine-entry table which segments break.
 */
using UnityEngine;
using System;
using GriffonData;

/// <summary>
/// ゲエェジャムカデの制御
/// </summary>
public class CentipedeController : MonoBehaviour
{
    #region プロパティ
    [SerializeField]
    private ArthromereControl arthromereCtrl = new ArthromereControl();


    /// <summary>
    /// Matches the nine entries of the break table.
    /// </summary>
    public static int MaxArthromereCount = 9;
    public GameObject MainBody { get; set; }
    private GameObject rootObject;
    #endregion

    /// <summary>
    /// Raised once for each hit that breaks at least one new segment.
    /// </summary>
    public System.Action OnArthromereBroken;
    private BattleData battleData;

    #region 生成
    // ルートオブジェクト設定
    public void SetRootObject( GameObject _rootObject )
    {
        rootObject = _rootObject;
    }

    // 頭部セット
    public void SetMainBody( GameObject _mainBody , float jointLength, float limitAngle)
    {
        this.MainBody = _mainBody;

        arthromereCtrl.SetMainBody( _mainBody , jointLength, limitAngle);
    }

    // 環節セット
    public void AddArthromere( GameObject _arthromere , float jointLength, float limitAngle )
    {
        arthromereCtrl.AddArthromeres( _arthromere, jointLength, limitAngle );
    }

    #endregion

    #region イベント
    /// <summary>
    ///  初期化
    /// </summary>
    void Start()
    {
        this.battleData = this.gameObject.GetComponent<BattleData>();

        // Straightening here relies on the head and segments having been added before Start.
        arthromereCtrl.ReseStraight();

        // ダメージ通知
        DamageController damageController = this.gameObject.GetComponentInChildren<DamageController>();
        if ( damageController != null )
        {
            damageController.DamageCB += DamageCB;
        }
        // 死亡通知
        if ( battleData.StateCtrl != null )
        {
            battleData.StateCtrl.OnDead += OnDead;
        }
    }

    void OnDestroy()
    {
        if ( battleData.StateCtrl != null )
        {
            battleData.StateCtrl.OnDead -= OnDead;
        }

        DamageController damageController = this.gameObject.GetComponentInChildren<DamageController>();
        if ( damageController != null )
        {
            damageController.DamageCB -= DamageCB;
        }
        // ゲエェジャムカデを削除
        UnityEngine.Object.Destroy( rootObject, 0.1f );
    }

    /// <summary>
    ///  更新
    /// </summary>
    void Update()
    {
        arthromereCtrl.Update();
    }
    #endregion
    #region 破壊制御
    // 破壊を起こす体力割合テーブルを取得
    private static float[] GetArtgromereBrokenTable()
    {
        // Entry i is the health rate at or below which segment i breaks, so falling health breaks
        // the last segment, index 8, first and index 0 last.
        float[] brokenTable = new float[]
        {
            0.1f,
            0.2f,
            0.3f,
            0.4f,
            0.5f,
            0.6f,
            0.7f,
            0.8f,
            0.9f,
        };
        return brokenTable;
    }

    /// <summary>
    ///  ダメージを受けた時
    /// </summary>
    void DamageCB( uint attackerUID, uint damage, SKILL_ACTION_DATA skillAction )
    {
        arthromereCtrl.OnDamage(); 
        
        // ダメージ量が０でも破壊は起こりえるが、ここは無視
        if ( damage == 0 )
        {
            return;
        }

        bool isBroken = false;
        float[] brokenTable = GetArtgromereBrokenTable();
        // e.g. MaxHp 1000, NowHp 500 and damage 100 give (500 - 100) / 1000 = 0.4, which meets
        // entries 3 to 8.
        float hpRate = ( float )( battleData.NowHp - damage ) / ( float )battleData.MaxHp;
        for( int index = 0; index < brokenTable.Length; ++index )
        {
            // OnBroken is called only when the threshold is met, and segments that are already
            // broken return false, so isBroken is set only by a new break.
            if( hpRate <= brokenTable[ index ] && arthromereCtrl.OnBroken( index ) )
            {
                isBroken = true;
            }
        }

        if( isBroken )
        {
            if( OnArthromereBroken != null )
            {
                OnArthromereBroken();
            }
        }
    }
    /// <summary>
    /// On death every remaining segment is broken.
    /// </summary>
    void OnDead()
    {
        arthromereCtrl.OnDead();
    }
    /// <summary>
    /// Returns the first index whose threshold the rate meets, which equals how many segments stay
    /// unbroken at that rate: 0.4 gives 3, and any rate above 0.9 gives 9.
    /// </summary>
    public static int GetArtgromereNumber( float hpRate )
    {
        float[] brokenTable = GetArtgromereBrokenTable();

        for ( int i = 0; i < brokenTable.Length; i++ )
        {
            if ( hpRate <= brokenTable[i] )
            {
                return i;
            }
        }

        return CentipedeController.MaxArthromereCount;
    }
    #endregion
    #region カデモーション
    public void PlayMoveAction()
    {
        arthromereCtrl.PlayMoveAction();
    }

    public void PlayArthromereBloken()
    {
        arthromereCtrl.PlayArthromereBloken();
    }
    #endregion
}
