/*
 * Base class for action loading. OnStart must store the ActionController before any load call,
 * because LoadActionFile and LoadAllActionMotion hand straight to it. Subclasses decide which file
 * paths LoadAction reads.
 */
using UnityEngine;

public abstract class ActionBase {

	private ActionController m_action;

	public void OnStart (ActionController action){
		m_action = action;
	}

	/// <summary>
	/// 基本アクションのロード
	/// </summary>
	protected virtual void LoadCommonAction(){
		LoadActionFile ("Action/ACT_OBJECT_COMMON");
	}
	
	/// <summary>
	/// アクションファイルの読み込み
	/// </summary>
	public virtual void LoadActionFile( string actionPath ){
		m_action.LoadActionFile( actionPath );
	}
	
	public void LoadAllActionMotion()
	{
		m_action.LoadAllActionMotion();
	}

	/// <summary>
	/// アクションのロード
	/// </summary>
	public abstract void LoadAction();
}
