/*
 * Keeps a chain of body parts trailing a head. Each Arthromere pairs a GameObject with its
 * ActionController, the gap to the part behind it and a bend limit, and ArthromereControl holds
 * the parts in head-to-tail order. Two IArthromereMove strategies place each part relative to the
 * one in front of it, walking the list from index 1 so that each part uses its predecessor's
 * already updated transform. The straight strategy lines the body up once, and the chain strategy
 * runs every frame. SetMainBody must come before any AddArthromeres, since index 0 is treated as
 * the head and the segment components read MainBody in their Start.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Lays the parts out in a straight line behind the head, each one facing the same way as the part
/// in front of it.
/// </summary>
public class ArthromereMoveForStraight : IArthromereMove
{
    public void UpdatePosition( List< Arthromere > nodes )
    {
        int nodeCount = nodes.Count;

        // With zero parts or one part there is no pair to place.
        if( nodeCount <= 1 )
        {
            return;
        }

        Arthromere preNode = null;
        Arthromere lastNode = null;
        Transform preTfm = null;
        Transform lastTfm = null;

        for( int index = 1; index < nodeCount; ++index )
        {
            preNode = nodes[ index-1 ];
            lastNode = nodes[ index ];
            preTfm = preNode.gameObject.transform;
            lastTfm = lastNode.gameObject.transform;

            // 後ろにオフセットを加えた位置に配置
            // 回転は前に合わせる
            lastTfm.position = preTfm.position + preTfm.forward * -preNode.jointLength;
            lastTfm.rotation = preTfm.rotation;
        }
    }
}

/// <summary>
/// Makes each part trail the one in front of it like a chain, keeping the gap at jointLength and
/// the bend within limitAngle degrees.
/// </summary>
public class ArthromereMoveForChain : IArthromereMove
{
    public void UpdatePosition( List< Arthromere > nodes )
    {
        int nodeCount = nodes.Count;

        if( nodeCount <= 1 )
        {
            return;
        }

        Arthromere preNode = null;
        Arthromere lastNode = null;
        Transform preTfm = null;
        Transform lastTfm = null;

        for( int index = 1; index < nodeCount; ++index )
        {
            preNode = nodes[ index-1 ];
            lastNode = nodes[ index ];
            preTfm = preNode.gameObject.transform;
            lastTfm = lastNode.gameObject.transform;

            // prePos is the front part's position as already moved earlier in this loop, and at
            // the end of the step the part is turned to look at it.
            Vector3 prePos = preTfm.position;
            Vector3 lastPos = lastTfm.position;

            // Radianに変換
            const float DegToRad = (Mathf.PI / 180);
            float radian = preNode.limitAngle * DegToRad;

            // 角度チェック
            float angle = Vector3.Angle( preTfm.forward , ( prePos - lastPos ).normalized );
            // The angle is measured between the front part's forward and the direction from this
            // part to the front part; at or beyond limitAngle (within Epsilon) the part is put on
            // the limit instead of being pulled straight.
            if( angle - preNode.limitAngle > -Mathf.Epsilon )
            {
                // 上限を求める
                Vector3 lastDir = preTfm.InverseTransformPoint( lastPos );
                float invAngle = 0.0f;
                // The side comes from the sign of x in the front part's local space, so the
                // clamped position stays on the side the part is already on.
                if( lastDir.x < 0.0f )
                {
                    invAngle = radian;
                }
                else
                {
                    invAngle = -radian;
                }
                // The clamp works in the local x-z plane only: e.g. limitAngle 30 and x = 2 give
                // invAngle -0.52 rad and maxDir (-0.5, 0, 0.866), and with jointLength 2 the local
                // point (1, 0, -1.73), behind and to the right. TransformPoint applies the front
                // part's scale to that point, while the other branch measures in world units.
                Vector3 maxDir = new Vector3( Mathf.Sin( invAngle ) , 0.0f , Mathf.Cos( invAngle ) );
                lastPos = preTfm.TransformPoint( maxDir * -preNode.jointLength );
            }
            else
            {
                // オフセット分の処理
                lastPos = ( lastPos - prePos ).normalized * preNode.jointLength + prePos;
            }

            // オフセットを加えた位置に配置
            lastTfm.position = lastPos;

            // 移動方向から点に向けて
            lastTfm.rotation = Quaternion.LookRotation( ( prePos - lastPos ).normalized );
        }
    }
}

/// <summary>
/// One body part: its GameObject, the ActionController found on it at construction (null if there
/// is none), the gap to the part behind it, and its bend limit in degrees.
/// </summary>
[Serializable]
public class Arthromere
{
    public GameObject gameObject;
    public ActionController actionCtrl;
    public float jointLength;
    public float limitAngle;

    public Vector3 Position
    {
        get{ return gameObject.transform.position; }
        set{ gameObject.transform.position = value; }
    }

    public Arthromere( GameObject _gameObject, float _jointLength, float _limitAngle )
    {
        this.gameObject = _gameObject;
        this.actionCtrl = this.gameObject.GetComponent<ActionController>();
        this.jointLength = _jointLength;
        this.limitAngle = _limitAngle;
    }
}


[Serializable]
public class ArthromereControl
{
    public GameObject MainBody { get; set; }

    // パーツ毎
    [SerializeField]
    private List< Arthromere > arthromeres = new List< Arthromere >();
    /// <summary>
    /// Holds only segments added through AddArthromeres, so index 0 here is index 1 in arthromeres,
    /// and the break calls below index segments only.
    /// </summary>
    [SerializeField]
    private List< CentipedeArthromereControl > arthromereComponents = new List<CentipedeArthromereControl>();


    // 初期位置最適化用
    [SerializeField]
    private IArthromereMove straight = new ArthromereMoveForStraight();

    // 移動制限
    [SerializeField]
    private IArthromereMove chain = new ArthromereMoveForChain();

    #region Build
    // 頭部セット
    public void SetMainBody( GameObject _mainBody , float jointLength, float limitAngle )
    {
        this.MainBody = _mainBody;

        // Call this before AddArthromeres: the head has to be index 0, and it gets no
        // CentipedeArthromereControl.
        this.arthromeres.Add( new Arthromere( _mainBody , jointLength, limitAngle ) );
    }

    // 環節セット
    public void AddArthromeres( GameObject _arthromere , float jointLength, float limitAngle )
    {
        this.arthromeres.Add( new Arthromere( _arthromere , jointLength, limitAngle ) );

        // Init runs right after AddComponent, before the component's Start, so the link back to
        // this controller is set by the time Start reads MainBody.
        CentipedeArthromereControl part = _arthromere.AddComponent<CentipedeArthromereControl>();
        part.Init( this );
        this.arthromereComponents.Add( part );

        ActionController actionCtrl = _arthromere.GetComponent<ActionController>();
        actionCtrl.LoadAllActionMotion();
    }
    #endregion

    // NOTE: 初期位置側から最適化すると望む立ち位置に変化する為
    public void ReseStraight()
    {
        // Lines the body up from the head's current pose, then starts the move action on every
        // part.
        this.straight.UpdatePosition( this.arthromeres );
        PlayMoveAction();
    }

    public void Update()
    {
        // Runs the chain follow each frame; CentipedeController.Update calls it.
        this.chain.UpdatePosition( this.arthromeres );
    }

    public void PlayMoveAction()
    {
        int nodeCount = this.arthromeres.Count;
        if( nodeCount == 0 )
        {
            return;
        }

        // The head always gets action 10, and the segments cycle through 10 to 17 by index: index
        // 1 gets 10, index 8 gets 17, and index 9 wraps back to 10.
        this.arthromeres[0].actionCtrl.StartAction( 10, null );
        for( int index = 1; index < nodeCount; ++index )
        {
            this.arthromeres[index].actionCtrl.StartAction( ( uint )( 10 + ( index - 1 ) % 8 ), null );
        }
    }

    public void PlayArthromereBloken()
    {
        // nodeCount is one less than the number of parts, so the last part gets no action here;
        // with only the head present it is 0 and nothing plays.
        int nodeCount = this.arthromeres.Count - 1;
        if( nodeCount == 0 )
        {
            return;
        }

        this.arthromeres[0].actionCtrl.StartAction( 210, null );
        for( int index = 1; index < nodeCount; ++index )
        {
            uint uiActionID = 210;
            // Odd indices get 211 and even ones 210, so the segments alternate between the two
            // actions.
            if( ( index & 1 ) != 0 )
            {
                uiActionID = 211;
            }
            this.arthromeres[index].actionCtrl.StartAction( uiActionID, null );
        }
    }

    // パーツ単位でダメージ
    public void OnDamage()
    {
        foreach( CentipedeArthromereControl child in arthromereComponents )
        {
            child.OnDamage();
        }
    }
    public bool OnBroken( int index )
    {
        // An index past the segment count is ignored and reports no break.
        if ( index < arthromereComponents.Count  )
        {
            return arthromereComponents[index].OnBroken();
        }
        return false;
    }
    public void OnDead()
    {
        // Breaks every segment; segments that are already inactive just return false.
        foreach ( CentipedeArthromereControl child in arthromereComponents )
        {
            child.OnBroken();
        }
    }
}
