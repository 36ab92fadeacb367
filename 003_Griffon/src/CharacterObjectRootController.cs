using Griffon.Condition;
using UnityEngine;

/// <summary>
/// キャラクターのゲームオブジェクトの根を統制するコンポーネント
/// </summary>
public class CharacterObjectRootController : MonoBehaviour
{
    #region 子要素の各ゲームオブジェクト
    private GameObject playerRoot;          // PlayerRootゲームオブジェクト
    private GameObject mobRoot;             // MobRootオブジェクトゲーム
    private GameObject destructionRoot;     // DestructionRootオブジェクト
    private GameObject talkNpcRoot;            // TalkNpcオブジェクト
    #endregion

    /// <summary>
    /// ゲームオブジェクト作成。親情報を設定
    /// </summary>
    private GameObject MakeChildObject( string objectName )
    {
        // The nested initializer sets parent on the new object's existing transform.
        return new GameObject( objectName )
        {
            transform = { parent = this.gameObject.transform },
        };
    }

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        // The group roots exist only after Awake. The Add and Visible methods need them.
        this.playerRoot = MakeChildObject( "PlayerRoot" );
        this.mobRoot = MakeChildObject( "MobRoot" );
        this.destructionRoot = MakeChildObject( "DestructionRoot" );
        this.talkNpcRoot = MakeChildObject( "TalkNpcRoot" );
    }

    /// <summary>
    /// 引数の親の子として設定
    /// </summary>
    private void AddObject( GameObject child, GameObject parent )
    {
        child.transform.parent = parent.transform;
        // The added object's own active flag is set on, so its visibility follows its group.
        child.SetActive( true );
    }

    /// <summary>
    /// プレイヤーキャラクターを登録
    /// </summary>
    public void AddPlayerCharacter( GameObject player )
    {
        AddObject( player, this.playerRoot );
    }
    /// <summary>
    /// モブキャラクタを登録
    /// </summary>
    public void AddMobCharacter( GameObject mob )
    {
        AddObject( mob, this.mobRoot );
    }
    /// <summary>
    /// オブジェクトを破壊するモブキャラクターを登録
    /// </summary>
    public void AddDestructionCharacter( GameObject destruction )
    {
        AddObject( destruction, this.destructionRoot );
    }
    /// <summary>
    /// 会話NPCキャラクター
    /// </summary>
    public void AddTalkNpcCharacter( GameObject talkNpc )
    {
        AddObject( talkNpc, this.talkNpcRoot );
    }

    /// <summary>
    /// オブジェクトの親の表示非表示。非表示にするとすべての子要素も非表示になる
    /// </summary>
    private void VisibleObjects( GameObject parent, bool isVisible )
    {
        // Only the group root is switched. The children's own active flags are untouched, so they
        // return with the group when it is shown again.
        parent.SetActive( isVisible );
    }


    /// <summary>
    /// プレイヤーキャラクターの表示非表示。
    /// 非表示にするとすべてのプレイヤーキャラクターにおいて子要素も非表示になる
    /// </summary>
    public void VisiblePlayers( bool isVisible )
    {
        VisibleObjects( this.playerRoot, isVisible );
    }


    /// <summary>
    /// モブキャラクターの表示非表示。
    /// 非表示にするとすべてのモブキャラクターにおいて子要素も非表示になる
    /// </summary>
    public void VisibleMobs( bool isVisible )
    {
        VisibleObjects( this.mobRoot, isVisible );
    }


    /// <summary>
    /// オブジェクトを破壊するモブキャラクターの表示非表示。
    /// 非表示にするとすべてのモブキャラクターにおいて子要素も非表示になる
    /// </summary>
    public void VisibleDestructs( bool isVisible )
    {
        VisibleObjects( this.destructionRoot, isVisible );
    }
    /// <summary>
    /// 会話NPCキャラクターの表示非表示。
    /// </summary>
    public void VisibleTalkNpcs( bool isVisible )
    {
        VisibleObjects( this.talkNpcRoot, isVisible );
    }
}
