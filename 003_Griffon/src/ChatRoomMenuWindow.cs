/*
 * The chat room menu window, which hosts the ChatRoomMenuTop panel. Open and ReOpen both register
 * the window and open the top panel. Close closes the panel, unregisters the window, then fires
 * the synthesis exit event. Buttons that lead into a room call ChatRoomModel.ConnectChatRoom with
 * a room mode: normal, guild or guild recruitment. GetChatRoomMenuWindow fetches the instance held
 * by WindowManager for the ChatRoomMenu index.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon.Models;
public class ChatRoomMenuWindow : WindowBase
{
    // メインWindow
    public ChatRoomMenuTop m_top;

    void Awake()
    {
		// Every child starts inactive, so nothing shows until the window is opened.
		GameObjectExtensions.SetActiveForChildren (gameObject, false);
    }

    public override void ReOpen()
    {
        ManageOpen();
        OpenWnd(m_top);
    }

    public override void Open()
    {
        ManageOpen();
        OpenWnd(m_top);
    }

    public override void Close()
    {
        // The top panel is closed before ManageClose, the reverse of the order used in Open.
        CloseWnd(m_top);
        ManageClose();
		// A new EventTrigger is made on every close to raise the exit event.
		new EventTrigger().Event_Synthesis_Exit_Top();
    }

    //----------------------------------------------------
    // [ボタン] チャットルーム一覧を開く
    //----------------------------------------------------
    void OnClick_OpenChatRoomList()
    {
    }
    //----------------------------------------------------
    // [ボタン] ロビーへ移動(ロビーのトップへ)
    //----------------------------------------------------
    void OnClick_GotoRecommendOpenChatRoom()
    {
        ChatRoomModel.Get().ConnectChatRoom(ChatRoomModel.ChatRoomMode.NormalRoom);
    }

    //----------------------------------------------------
    // [ボタン] PvPチャットルーム一覧を開く
    //----------------------------------------------------
    void OnClick_PvPChatRoomList()
    {
    }
    //----------------------------------------------------
    // [ボタン] 開催中のpvpがあればpvpロビーへ移動
    //----------------------------------------------------
    void OnClick_GotoRecommendPvPChatRoom()
    {
    }

    //----------------------------------------------------
    // [ボタン] ギルドチャットルームへ移動
    //----------------------------------------------------
    void OnClick_GotoGuildChatRoom()
    {
        ChatRoomModel.Get().ConnectChatRoom(ChatRoomModel.ChatRoomMode.GuildRoom);
    }
    //----------------------------------------------------
    // [ボタン] ギルドメンバー募集・所属ギルド一覧へ移動
    //----------------------------------------------------
    void OnClick_RecruitMemberChatMenu()
    {
        // WantedGuildRoom is the mode that ChatRoomWindow lays out like a normal room.
        ChatRoomModel.Get().ConnectChatRoom(ChatRoomModel.ChatRoomMode.WantedGuildRoom); 
    }

    public void GoToTop()
    {
        OpenWnd(m_top);
    }
    void OnPushHomeButton(GameObject gameobject)
    {
        GameMainObject.GoToHomeTop();
    }

    //自分が持つChatRoomMenuWindowを取ってくる
    public static ChatRoomMenuWindow GetChatRoomMenuWindow()
    {
        // The as-cast yields null if the window registered under ChatRoomMenu is not a
        // ChatRoomMenuWindow.
        return WindowManager.GetWindow(Window.WindowIndex.ChatRoomMenu) as ChatRoomMenuWindow;
    }
}
