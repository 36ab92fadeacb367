//---------------------------------------------------------------------------
//! 行動パターンベース
//---------------------------------------------------------------------------
using UnityEngine;

public abstract class AIActionBase : System.IDisposable
{
    protected delegate bool ActionUpdate();
    /// <summary>
    /// Stays null unless a subclass assigns it, and then Update returns false.
    /// </summary>
    protected ActionUpdate        m_actionUpdate;
    /// <summary>
    /// When set, this overrides the target that AICore would give.
    /// </summary>
    protected BattleData  m_forcedTarget;

    public abstract AIACTION Type();


    protected AIActionBase()
    {

    }

    /// <summary>
    /// Set through SetAIBase. GetTargetObject works when it is null, but the movement subclasses
    /// use it without a null check, so SetAIBase must run before Update.
    /// </summary>
    protected AIBase AICore { get; set; }
    
    public virtual void SetAIBase( AIBase aiBase )
    {
        AICore = aiBase;
    }

    //! 行動更新
    public bool Update()
    {
        if ( null != m_actionUpdate )
        {
            // The delegate's result is returned unchanged. The subclasses here return true while
            // still acting and false once finished.
            bool isEnd = m_actionUpdate();
            return isEnd;
        }
        return false;
    }
    
    //! 物理更新
    public virtual void FixedUpdate()
	{
        // nop
    }

    //! 破棄時に呼ばれる
    //! メモリリークの解放用なのでMonoBehavior.OnDestroyの代わりは出来ません
    public virtual void Dispose()
    {

    }

    //! スタートから行動を起こす
    //! 現在の行動パターンが行動中の場合は一旦停止する
    public virtual void Restart()
    {

    }

    // 強制的に標的を指定する
    public void ForceTarget( BattleData battleData )
    {
        m_forcedTarget = battleData;
    }

    //! 標的対象の取得
    public BattleData GetTargetObject()
    {
        // A forced target comes first. If there is none, AICore.TargetObject is used. If AICore is
        // also unset, the result is null.
        BattleData targetObject = m_forcedTarget;
        if (null == targetObject && null != AICore)
        {
            targetObject = AICore.TargetObject;
        }
        return targetObject;
    }
}
