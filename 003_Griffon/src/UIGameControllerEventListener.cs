/*
 * Lets game controller input press UI buttons on iPhone players; on other platforms the component
 * disables and destroys itself in Start. Every listener registers in a static list, and each frame
 * each one reads the axes and buttons into a single pressed button. A static table shared by all
 * listeners remembers which object took each held button; when that button is no longer the
 * pressed one, the object's OnRelease messages are sent and the entry is cleared. A new press goes
 * to the lowest-z active matching target across all listeners, but only if a camera ray reaches it
 * past ignorable objects.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;


/// <summary>
/// ゲームパッドのボタンを押したときに特定のオブジェクトにイベントを送る
/// </summary>
public class UIGameControllerEventListener : GriffonBehaviour
{
  /// <summary>
  /// ゲームコントローラーのボタンの種類
  /// </summary>
  public enum GameControllerButton
  {
    None,
    PauseButton,
    ButtonY,
    ButtonA,
    ButtonX,
    ButtonB,
    LeftShoulder,
    RightShoulder,
    Up,
    Down,
    Left,
    Right,
    /// <summary>
    /// All makes a target accept every button in GetTopGameObject.
    /// </summary>
    All = 255 ,     // 0xFF
  }

  [System.Serializable]
  public class GameControllerObject
  {
    [SerializeField]
    public GameObject target = null;

    [SerializeField]
    public GameControllerButton button = GameControllerButton.None;


    /// <summary>
    /// Runtime caches filled by Init from components on target.
    /// </summary>
    [System.NonSerialized]
    public GameButton gameButton = null;

    [System.NonSerialized]
    public List<UIButtonMessage> buttonMessageList = null;


    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
      if (target == null)
      {
        return;
      }

      gameButton = target.GetComponent<GameButton>();
      buttonMessageList = new List<UIButtonMessage>( target.GetComponents<UIButtonMessage>() );
    }
  }

  [SerializeField]
  public GameControllerObject[] gameControllerObject;

  /// <summary>
  /// Holds, per button, the object that received the current press, or null. The first listener's
  /// Start builds it once, with a null entry for every enum value including None and All.
  /// </summary>
  static private Dictionary<GameControllerButton, GameControllerObject> buttonState = null;
  static private List<UIGameControllerEventListener> gameControllerEventListenerList = new List<UIGameControllerEventListener>();


  /// <summary>
  /// Start
  /// </summary>
  void Start()
  {
    // Off iPhone the component is disabled and removed before it can register or run Update.
    if ( Application.platform != RuntimePlatform.IPhonePlayer )
    {
      enabled = false;
      Destroy( this );
    }
    else
    {
      // リストに追加
      gameControllerEventListenerList.Add( this );

      foreach ( GameControllerObject Object in gameControllerObject )
      {
        Object.Init();
      }

      if ( buttonState == null )
      {
        buttonState = new Dictionary<GameControllerButton, GameControllerObject>();

        foreach ( GameControllerButton controlButton in System.Enum.GetValues( typeof( GameControllerButton ) ) )
        {
          buttonState.Add( controlButton, null );
        }
      }
    }
  }


  /// <summary>
  /// 破棄されるとき
  /// </summary>
  void OnDestroy()
  {
    // リストから削除
    gameControllerEventListenerList.Remove( this );
  }


  /// <summary>
  /// ゲームコントローラーのボタンによってリスナーを有効化する
  /// </summary>
  void Update()
  {
    if (gameControllerObject==null||gameControllerObject.Length==0)
      return;
    
    // 現在押しているゲームコントローラーのボタン
    GameControllerButton pressingButton = GameControllerButton.None;
    
    // 上下左右(Unity標準の軸)
    float axisVertical = InputWrapper.GetAxis( "Vertical" );
    
    // Each later check overwrites pressingButton, so only one button counts per frame. Priority
    // runs Pause, RightShoulder, LeftShoulder, ButtonB, ButtonX, ButtonA, ButtonY, horizontal,
    // then vertical; holding Up and ButtonA yields ButtonA.
    if( axisVertical != 0.0f )
    {
      pressingButton = ( axisVertical > 0.0f )
        ? GameControllerButton.Up
          : GameControllerButton.Down;
    }
    
    float axisHorizontal = InputWrapper.GetAxis( "Horizontal" );
    
    if( axisHorizontal != 0.0f )
    {
      pressingButton = ( axisHorizontal > 0.0f )
        ? GameControllerButton.Right
          : GameControllerButton.Left;
    }
    
    if ( InputWrapper.GetButton( "ButtonY" ) )
    {
      pressingButton = GameControllerButton.ButtonY;
    }
    
    if ( InputWrapper.GetButton( "ButtonA" ) )
    {
      pressingButton = GameControllerButton.ButtonA;
    }
    
    if ( InputWrapper.GetButton( "ButtonX" ) )
    {
      pressingButton = GameControllerButton.ButtonX;
    }
    
    if ( InputWrapper.GetButton( "ButtonB" ) )
    {
      pressingButton = GameControllerButton.ButtonB;
    }
    
    if ( InputWrapper.GetButton( "LeftShoulder" ) )
    {
      pressingButton = GameControllerButton.LeftShoulder;
    }
    
    if ( InputWrapper.GetButton( "RightShoulder" ) )
    {
      pressingButton = GameControllerButton.RightShoulder;
    }
    
    if ( InputWrapper.GetButton( "Pause" ) )
    {
      pressingButton = GameControllerButton.PauseButton;
    }
    
    // Release phase: any button holding a recorded object that is not the current press sends that
    // object's OnRelease messages and is cleared.
    foreach ( GameControllerButton controllerButton in System.Enum.GetValues(typeof(GameControllerButton)))
    {
      if ( buttonState[controllerButton] != null && pressingButton != controllerButton )
      {
        if ( buttonState[controllerButton].buttonMessageList != null )
        {
          foreach ( UIButtonMessage buttonMessage in buttonState[controllerButton].buttonMessageList )
          {
            if ( buttonMessage.target == null )
            {
              continue;
            }
            
            if ( buttonMessage.trigger == UIButtonMessage.Trigger.OnRelease )
            {
              buttonMessage.target.SendMessage( buttonMessage.functionName, buttonMessage.target );
            }
          }
        }
        
        buttonState[controllerButton] = null;
      }
    }
    
    // Acts only on a fresh press, so holding a button fires once.
    if ( pressingButton != GameControllerButton.None && buttonState[pressingButton] == null )
    {
      GameControllerObject top = GetTopGameObject( pressingButton );

      List<GameControllerObject> list = new List<GameControllerObject>(gameControllerObject);
      // Every listener runs this, but only the one whose own array holds the top object goes on,
      // so the press is delivered once.
      if ( top == null || !list.Contains( top ) )
      {
        return;
      }

      // A blocked ray leaves the entry null, so the press is retried each frame while the button
      // is still held.
      if ( isClearRaycastFromCamera( top.target ) )
      {
        // Recorded so that releasing the button later sends the OnRelease messages.
        buttonState[pressingButton] = top;

        if ( top.gameButton != null )
        {
          top.gameButton.OnGameControllerEvent();
        }

        if ( top.buttonMessageList != null )
        {
          foreach ( UIButtonMessage message in top.buttonMessageList )
          {
            if( message.target==null )
              continue;
            if ( message.trigger == UIButtonMessage.Trigger.OnClick || message.trigger == UIButtonMessage.Trigger.OnPress )
            {
              message.target.SendMessage( message.functionName, message.target );
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// 最前面にあるゲームオブジェクトを返します
  /// </summary>
  /// <returns>最前面にあるゲームオブジェクト</returns>
  private GameControllerObject GetTopGameObject( GameControllerButton button )
  {
    // The smallest world z wins; on a tie the first one found is kept, because an equal z is
    // skipped.
    float z = float.MaxValue;
    GameControllerObject returnObject = null;

    foreach ( UIGameControllerEventListener gameControllerEventListener in gameControllerEventListenerList )
    {
      if ( gameControllerEventListener == null )
      {
        continue;
      }

      foreach ( GameControllerObject controllerObject in gameControllerEventListener.gameControllerObject )
      {
        if ( controllerObject.target == null || !controllerObject.target.IsActiveInHierarchy() )
        {
          continue;
        }

        if ( z <= controllerObject.target.transform.position.z )
        {
          continue;
        }

        if ( controllerObject.button != GameControllerButton.All && controllerObject.button != button )
        {
          continue;
        }

        // 何も入ってないボタンは無視する
        if ( controllerObject.button == GameControllerButton.None )
        {
          continue;
        }

        returnObject = controllerObject;
        z = controllerObject.target.transform.position.z;
      }
    }

    return returnObject;
  }


  /// <summary>
  /// 対象オブジェクトからカメラを映すのに障害物があるかどうか
  /// </summary>
  /// <param name="target">対象オブジェクト</param>
  /// <returns>障害物がない場合true、ある場合false</returns>
  private bool isClearRaycastFromCamera( GameObject target )
  {
    // Without a collider on the target there is nothing for the ray to hit, so the press is
    // refused.
    if ( target == null || target.collider == null )
    {
      return false;
    }

    // The first camera whose culling mask includes the target's layer is used for the ray.
    int layer = 1 << target.gameObject.layer;
    // レイヤーを元にカメラを取得
    Camera camera = null;

    foreach ( Camera cam in Camera.allCameras )
    {
      if ( ( cam.cullingMask & layer ) != 0 )
      {
        camera = cam;
        break;
      }
    }

    if ( camera == null )
    {
      return false;
    }

    // 座標をスクリーン座標系へ
    Vector3 screenPoint = camera.WorldToScreenPoint( target.transform.position );
    // スクリーン座標からRayを飛ばす
    Ray ray = camera.ScreenPointToRay(screenPoint);
    // The ray goes from that camera through the target's screen position; hitting nothing at all
    // counts as clear.
    RaycastHit hit;

    // チェックにあたらない場合
    if (!Physics.Raycast(ray, out hit))
    {
      return true;
    }

    // A nearest hit on the target itself is clear.
    if ( target.collider.Equals( hit.collider ) )
    {
      return true;
    }

    // Otherwise all hits are sorted nearest first and walked. Reaching the target returns true, an
    // ignorable hit is passed over, and any other hit blocks.
    RaycastHit[] rayCastHitArray = Physics.RaycastAll(ray);

    System.Array.Sort(rayCastHitArray, delegate(RaycastHit rh1, RaycastHit rh2)
    {
      return rh1.distance.CompareTo(rh2.distance);
    });

    bool ret = false;

    foreach ( RaycastHit rayCastHit in rayCastHitArray )
    {
      // Rayが当たったコライダーがtargetのオブジェクトの場合
      if ( target.collider.Equals( rayCastHit.collider ) )
      {
        ret = true;
        break;
      }

      // Rayが無視オブジェクトに当たったら判定を続ける
      if ( !IsIgnoreObject(rayCastHit.transform) )
      {
        break;
      }
    }

    return ret;
  }

  /// <summary>
  /// 判定で無視するオブジェクトかどうか
  /// </summary>
  /// <param name="obj">判定を行うオブジェクト</param>
  /// <returns>判定で無視するオブジェクトの場合true、ない場合はfalse</returns>
  private bool IsIgnoreObject( Transform obj )
  {
    // 判定で無視するオブジェクト
    if ( obj.GetComponent<UICommonSelectListButton>()  != null ||
         obj.GetComponent<UILineUpItem>()              != null ||
         obj.GetComponent<UIDragPanelContents>()       != null ||
         obj.GetComponent<CameraScrollStopper>()       != null ||
         obj.name == "CameraGroundCollision" )
    {
      // Hits on list buttons, line-up items, drag panels, scroll stoppers or the named ground
      // collider never block.
      return true;
    }

    // レイヤーが対象オブジェクトと同じレイヤーになるまで判定を続ける
    if ( obj.gameObject.layer != LayerMask.NameToLayer("gui") &&
         obj.gameObject.layer != LayerMask.NameToLayer("gui common") &&
         obj.gameObject.layer != LayerMask.NameToLayer("gui front") )
    {
      // Objects outside the three gui layers never block either.
      return true;
    }

    // 親がいる場合、親の判定を行う
    if ( obj.transform.parent != null )
    {
      // A gui-layer object is still ignored if any ancestor matches the rules above.
      return IsIgnoreObject(obj.parent);
    }

    // A gui-layer root with no match blocks the ray.
    return false;
  }
}
