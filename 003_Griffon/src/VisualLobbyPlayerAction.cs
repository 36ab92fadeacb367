/*
 * Lobby player action that loads only one lobby common file per model type, ignoring category and
 * job. Its LoadCommonAction does not call the base, so the object-common file is skipped.
 */
using UnityEngine;
using Solleren.Griffon.Network;

public class VisualLobbyPlayerAction : ActionBase {

	protected PlayerModelData modelData;
	
	public VisualLobbyPlayerAction(PlayerModelData _modelData)
	{
		modelData = _modelData;
	}

	/// <summary>
	/// 共通アクションのファイルパスを返す
	/// </summary>
	/// <returns>The common action path.</returns>
	protected string GetCommonActionPath(){
		// Model type 1 gives "Action/001/ACT_001_LOBBY_COMMON".
		return string.Format ("Action/{0:d3}/ACT_{0:d3}_LOBBY_COMMON", (int)modelData.ModelType());
	}

	public override void LoadAction (){
		LoadCommonAction();
	}
	
	protected override void LoadCommonAction()
	{
		LoadActionFile(GetCommonActionPath());
	}
}
