/*
 * Manages the socket connection to the action server, an in-process loopback server for offline
 * mode, the WebAPI client and their error reporting. InitializeManager must run first: it creates
 * the client and server dispatchers, the QueuedDispatcher that ConnectServer hands to each
 * Connection as its post target, the receive handlers, the WebAPI and ServerTime. Received packets
 * wait in that queue until OnLateUpdate calls PollAll. After that, updateFunc runs whatever
 * per-frame work is registered, such as watching for server silence, flushing send queues,
 * handling a disconnect or retrying a connect. Error paths append text to ErrorCodeStacks, which
 * ErrorDisplay later shows as one dialog and then clears.
 */
using Griffon.Lorlavik;
using Griffon.mission_protocol;
using Griffon.Models;
using System;
using System.Net;
using System.Text;
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;
using System.Collections;
using Game.Manager;
using System.Collections.Generic;

public class NetworkManager : ManagerBase<NetworkManager>
{
    #region constant

    /// <summary>
    /// The dummy listener binds to this loopback address and port, and the client is redirected to
    /// the same pair when offline, so both must stay equal.
    /// </summary>
    private const string DummyIP = "127.0.0.1";
    private const int DummyPort = 54321;
    /// <summary>
    /// ObserveServerResponse compares this with ServerTime.NoResponseTime; only when online and
    /// exceeded does it queue a timeout message and disconnect.
    /// </summary>
    private const float NetworkTimeoutLimit = 20f;

    #endregion

    #region field

    /// <summary>
    /// Error texts are kept in arrival order, duplicates included; ErrorDisplay joins them with
    /// newlines and clears the list.
    /// </summary>
    private List<String> ErrorCodeStacks = new List<String>();

    /// <summary>
    /// 各update時に実行されるべき関数を格納する変数
    /// 現状NetworkManagerのupdate処理
    /// </summary>
    private Action updateFunc = () => { };

    private Connection m_conn;
    private DispatcherClient m_dispatcherClient;
    private DispatcherServer m_dispatcherServer;
    private QueuedDispatcher m_adapter;
    private Griffon.Lorlavik.Listener m_listener;
    private SenderServer m_sendServer;
    private SenderClient m_sendClient;
    /// <summary>
    /// Raised inside the dummy listener's accept callback, once m_sendServer exists for the newly
    /// accepted connection.
    /// </summary>
    public Action OnConnectClientToDummy;
    /// <summary>
    /// True from ConnectServer until request_auth_param arrives or ConnectingCheck times out;
    /// connectbegintime marks the start of that window.
    /// </summary>
    private Boolean isNowConnecting = false;
    private DateTime connectbegintime;

    /// <summary>
    /// Makes the next auth response use the chat room token; OnRecvRequestAuthParam resets it after
    /// one use.
    /// </summary>
    public Boolean isChatConnect = false;

    #endregion

    #region Properties

    /// <summary>
    /// Set on a version mismatch so that pressing OK in ErrorDisplay opens the download site, after
    /// which it is cleared.
    /// </summary>
    private bool IsVersionUpdate { get; set; }

    /// <summary>
    /// DisconnectedActionServerにアクションが設定されている状態
    /// </summary>
    public event Action OnDisconnectedActionServer = () => { };

    /// <summary>エラー処理中の場合true.</summary>
    public static bool DuringErrorProcessing { get; private set; }

    /// <summary>
    /// サーバとの接続の確立
    /// </summary>
    public bool IsConnect
    {
        get
        {
            // Stays false while a connection is still being set up, and that is when NetworkSender
            // calls ConnectingCheck instead of flushing.
            return (m_conn != null) && m_conn.IsConnected;
        }
    }

    /// <summary>
    /// request_auth_param(作成したcharactertoken)に対する返答 = 認証結果
    /// これが来るまでは送信が不可能なので処理を停止
    /// </summary>
    public uint? AuthResult { get; private set; }

    /// <summary>サーバクロック管理</summary>
    public ServerTime ServerTime { get; private set; }

    #endregion

    #region Update

    /// <summary>
    /// Mono管理外Clsの更新処理。
    /// ネットワークの受信処理が行われているので、ここで処理を止められる要素（ダイアログなど）を入れた場合は止め方を考える。
    /// </summary>
    private void AddUpdateFunction(Action func)
    {
        // Delegate equality compares target and method, so adding the same bound method twice is
        // detected; because each handler is kept only once, a single -= removes it completely.
        foreach(Action f in updateFunc.GetInvocationList())
        {
            if(f == func)
            {
                Logger.Debug("delegate is already exist");
                return;
            }
        }
        updateFunc += func;
    }

    /// <summary>
    /// サーバとの接続が切れたときのエラー処理をする関数
    /// </summary>
    private void OnDisconnected()
    {
        Logger.Warning("OnDisconnected");
        // Teardown is deferred to OnDisconnectServer on the next updateFunc run instead of
        // disposing inside this callback.
        AddUpdateFunction(OnDisconnectServer);
    }

    private void OnConnectionError(IAsyncResult result, Exception exception)
    {
        Debug.Log("ConnectError");
        Logger.Error(exception.ToString());
        // Queues the connect-failure text and defers teardown the same way as OnDisconnected;
        // ConnectingCheck also routes its timeout here with a null result.
        ErrorCodeStacks.Add(StringTableHelper.GetStringData(1000, 102));
        AddUpdateFunction(OnDisconnectServer);
    }

    private String readErrorMsg;

    /// <summary>
    /// サーバから読めないデータが来たときのエラー処理をする関数
    /// </summary>
    private void OnReadError(IAsyncResult result, Exception exception)
    {
        Debug.LogError("NetworkManager.OnReadError()");
        Logger.Error(exception.ToString());
        // readErrorMsg is loaded in InitializeManager; before that runs, a null entry would be
        // queued here.
        ErrorCodeStacks.Add(readErrorMsg);
        AddUpdateFunction(OnDisconnectServer);
    }

    /// <summary>
    /// サーバへ送信ができないときの処理をする関数
    /// </summary>
    private void OnSendError(IAsyncResult result, Exception exception)
    {
        Logger.Error(exception.ToString());
        ErrorCodeStacks.Add(StringTableHelper.GetStringData(1000, 100));
        // Unlike the read and connect error paths, teardown happens immediately here and
        // OnDisconnectedActionServer is not raised.
        DisconnectServer();
    }

    public void OnLoadError(string msg)
    {
        ErrorCodeStacks.Add(StringTableHelper.GetStringData(1000, 101));
        DisconnectServer();
    }

    /// <summary>
    /// サーバとの接続確立とは別スレッドにあるサーバとの切断呼び出しからの処理。
    /// メインスレッドの処理として、ここでサーバを切断するようにしている。
    /// OnDisconnectedでのAddUpdateFunction()を参照
    /// </summary>
    private void OnDisconnectServer()
    {
        Logger.Warning("OnDisconnectServer");
        // Unregisters itself first so that one scheduling runs only once; DisposeOnDisconnect then
        // also removes ObserveServerResponse and NetworkSender.
        updateFunc -= OnDisconnectServer;
        DisposeOnDisconnect();
        // Subscribers run after the connection is gone, so IsConnect already reads false for them.
        OnDisconnectedActionServer();
    }

    /// <summary>
    /// エラー表示
    /// </summary>
    public IEnumerator ErrorDisplay()
    {
        if (ErrorCodeStacks.Count == 0)
        {
            yield break;
        }
        StringBuilder errorDetail = new StringBuilder();
        int count = this.ErrorCodeStacks.Count;
        for (int i = 0; i < count; i++)
        {
            if (i != 0)
            {
                errorDetail.Append("\n");
            }
            errorDetail.Append(this.ErrorCodeStacks[i]);
        }
        bool is_ok = false;
        // The callback only records the press and handles the version-update case. The list is
        // cleared right after the dialog opens, so errors added while it is shown wait for the
        // next ErrorDisplay call.
        CommonDialog.Open_Ok(errorDetail.ToString(), (result, select_btn, dialog) =>
        {
            is_ok = true;
            if(this.IsVersionUpdate)
            {
                AccountModel.OpenDownloadSite();
                this.IsVersionUpdate = false;
            }
            dialog.Close();
        });
        this.ErrorCodeStacks.Clear();
        while(is_ok == false)                       // OKが押されるまで待つ
        {
            yield return null;
        }
    }

    public Boolean ConnectServer()
    {
        // A fixed action server host and port take precedence over the room lookup.
        if (GameMainObject.UseFixedActionSv)
        {
            return this.ConnectServer(GameMainObject.ActionSvHost, GameMainObject.ActionSvPort);
        }

        var roomInfo = Griffon.Models.RoomInfoModel.Get(UserInfoModel.Get().RoomID);
        if(roomInfo == null) {
            // With no room information for the user's RoomID, returns false without touching
            // connection state.
            return false;
        }

        return this.ConnectServer(roomInfo.Host, roomInfo.Port);
    }

    public void ConnectingCheck()
    {
        if (!isNowConnecting) {
            return;
        }
        var now = System.DateTime.Now;
        // DateTime ticks are 100 ns, so 300000000 ticks is 30 seconds since connectbegintime;
        // NetworkSender runs this check every frame until the connection is up.
        if (now.Ticks - connectbegintime.Ticks > 300000000)
        {
            Logger.Warning("TimeOut! " + (now.Ticks - connectbegintime.Ticks));
            isNowConnecting = false;
            // The connection is disposed here but m_conn stays set; OnConnectionError schedules
            // OnDisconnectServer, which closes and clears it on a later frame.
            m_conn.Dispose();
            OnConnectionError(null, new Exception(("Connect Error.")));
        }
    }


    public Boolean ConnectServer(String host, int port)
    {
        // Calling again while connected only logs and returns false, keeping the existing
        // connection.
        if (this.IsConnect == true)
        {
            Logger.Warning("Already connected");
            return false;
        }

        // The loopback listener is created before the client connection so that there is something
        // to accept the connect to DummyIP:DummyPort.
        if(GameMainObject.IsOfflineMode()) {
            // オフラインモードの場合はダミーサーバに接続する
            this.CreateDummyServer();
            host = NetworkManager.DummyIP;
            port = NetworkManager.DummyPort;
        }

        // 認証済みフラグのリセット
        this.AuthResult = null;
        // AuthResult was just reset to null so senders can tell that authentication is pending;
        // the connect timer starts here.
        isNowConnecting = true;
        connectbegintime = System.DateTime.Now;
        // m_adapter.Post is the packet sink, so received data wait in the QueuedDispatcher until
        // PollAll runs; m_adapter is only assigned in InitializeManager, which must have run
        // first.
        this.m_conn = new Griffon.Lorlavik.Connection(
            host,
            port,
            OnReadError,
            () => { },
            OnDisconnected,
            m_adapter.Post);

        this.m_conn.SendErrorCallback += OnSendError;
        this.m_conn.ConnectionErrorCallback += OnConnectionError;

        Logger.Debug(" - New Connection : Host : " + host + " : Port : " + port);

        this.m_sendClient = new SenderClient(m_conn);

        // ServerTimeのリセット
        this.ServerTime.Reset();

        // AddUpdateFunction skips duplicates, so a reconnect does not register these twice.
        this.AddUpdateFunction(this.ObserveServerResponse);
        this.AddUpdateFunction(this.NetworkSender);

        return true;
    }

    /// <summary>
    /// サーバとの接続の切断をする関数
    /// </summary>
    public void DisconnectServer()
    {
        DisposeOnDisconnect();
    }

    /// <summary>
    /// サーバとの接続が切られた時の処理をする関数
    /// </summary>
    private void DisposeOnDisconnect()
    {
        // Each resource is released and then nulled, so a second call finds nothing to close;
        // m_sendServer is not cleared here.
        if (m_listener != null)
        {
            m_listener.Close();
            m_listener.Dispose();
            m_listener = null;
        }
        if (m_conn != null)
        {
            m_conn.SendErrorCallback -= OnSendError;
            m_conn.ConnectionErrorCallback -= OnConnectionError;
            m_conn.Close();
            m_conn.Dispose();
            m_conn = null;
        }
        // With the sender null, GetSender returns null and SenderCL skips its callback.
        m_sendClient = null;
        this.updateFunc -= ObserveServerResponse;
        this.updateFunc -= NetworkSender;
    }

    /// <summary>
    /// 送信処理
    /// </summary>
    private void NetworkSender()
    {
        // Before the connection is up, this tick only checks the 30-second connect timeout.
        if (!IsConnect)
        {
            ConnectingCheck();
            return;
        }
        // Outgoing packets queued on the connection are written here, on the main thread, once per
        // frame.
        m_conn.SendQueueFunction();
        // Offline, the in-process server's sends wait in its own connection's queue the same way.
        if (m_sendServer != null)
        {
            m_sendServer.Connection.SendQueueFunction();
        }
    }

    /// <summary>
    /// ダミーサーバの作成
    /// </summary>
    private void CreateDummyServer()
    {
        // Each accepted loopback connection starts receiving, with packets passed to
        // DummyDispatcherServer.Call and receive errors ignored. It then becomes the connection
        // behind a new m_sendServer, replacing any earlier one.
        this.m_listener = new Griffon.Lorlavik.Listener(new IPEndPoint(IPAddress.Parse(DummyIP), DummyPort), (con) => 
        {
            con.StartReceive((e) =>
            {
                return;
            }, this.m_dispatcherServer.Call);
            
            this.m_sendServer = new SenderServer(con);

            if (this.OnConnectClientToDummy != null)
            {
                this.OnConnectClientToDummy();
            }
        });

        Logger.Debug("==CreateDummyServer==");
    }

    /// <summary>
    /// サーバの再起動
    /// </summary>
    public void ReconnectServer()
    {
        // When connected, tears down now and lets Reconnect connect on a later frame; otherwise
        // connects at once.
        if (this.IsConnect == true)
        {
            DisconnectServer();
            this.AddUpdateFunction(this.Reconnect);
        }
        else
        {
            this.ConnectServer();
        }
    }

    void Reconnect()
    {
        // Acts as an if: while still connected, the method returns and retries on the next frame;
        // once it has called ConnectServer, it unregisters itself.
        while (IsConnect)
        {
            return;
        }
        ConnectServer();
        updateFunc -= this.Reconnect;
    }
    #endregion

    /// <summary>
    /// Managerの初期化
    /// </summary>
    public void InitializeManager()
    {
        readErrorMsg = StringTableHelper.GetStringData(1000, 0);

        // The server dispatcher serves the offline loopback listener; the client dispatcher
        // receives from the real or the dummy server.
        m_dispatcherServer = new DummyDispatcherServer();
        m_dispatcherClient = new DispatcherClient();
        // Wraps the client dispatcher so that packets posted by the Connection reach the handlers
        // registered below only when PollAll runs.
        m_adapter = new QueuedDispatcher(m_dispatcherClient.Call);
        GetReceiver().call_critical_error += OnRecvCallCriticalError;
        GetReceiver().request_auth_param += OnRecvRequestAuthParam;
        GetReceiver().auth_result += OnRecvAuthResult;
        GetReceiver().call_close_connection += OnRecvCallCloseConnection;
        GetReceiver().request_disconnection += OnRecvRequestDisConnection;
        GetReceiver().call_server_message += OnRecvCallServerMessage;

        // WebAPISetup first detaches any previous Web, so repeated setup does not stack handlers.
        this.WebAPISetup();

        // ConnectServer resets this clock and ObserveServerResponse updates it, so it must exist
        // before either runs.
        this.ServerTime = new ServerTime();
        this.ServerTime.Initialize();
    }

    /// <summary>WebAPIの設定</summary>
    public void WebAPISetup() 
    {
        this.WebAPIDeletion();
        this.Web = GameMainObject.GetInstance().CreateWebAPI();
        this.Web.RpcExceptionHandler += this.WebAPIErrorHandler;
        this.Web.LoggerHandler += this.WebAPILogger;
        this.Web.EnableDummyLogic();
    }
    void WebAPIDeletion() 
    {
        if(this.Web == null) {
            return;
        }
        this.Web.RpcExceptionHandler -= this.WebAPIErrorHandler;
        this.Web.LoggerHandler -= this.WebAPILogger;
        this.Web = null;
    }
    
    /// <summary>
    /// Managerの終了処理
    /// </summary>
    public void FinalizeManager()
    {
        // Teardown order: the clock, then the receive handlers, then the sender references, then
        // the connection itself.
        this.ServerTime.Dispose();
        this.ServerTime = null;

        GetReceiver().call_close_connection -= OnRecvCallCloseConnection;
        GetReceiver().call_critical_error -= OnRecvCallCriticalError;
        GetReceiver().request_auth_param -= OnRecvRequestAuthParam;
        GetReceiver().auth_result -= OnRecvAuthResult;
        this.m_sendServer = null;
        this.m_sendClient = null;
        DisconnectServer();
    }

    /// <summary>
    /// 送信クラスを返すだけの処理
    /// </summary>
    public SenderClient GetSender()
    {
        return m_sendClient;
    }

    /// <summary>
    /// 受信クラスを返すだけの処理
    /// </summary>
    public DispatcherClient GetReceiver()
    {
        return m_dispatcherClient;
    }

    public SenderServer GetSenderServer()
    {
        return m_sendServer;
    }

    /// <summary>
    /// メインスレッドの処理として、必要な受信処理を行う。
    /// </summary>
    public void OnLateUpdate()
    {
        // Polling first lets handlers for packets received this frame run before updateFunc. For
        // example, request_auth_param can clear isNowConnecting before NetworkSender's timeout
        // check.
        PollAll();
        // updateFunc starts as an empty lambda, so invoking it is fine even when no work is
        // registered.
        updateFunc();
    }

    private void PollAll()
    {
        m_adapter.PollAll();
    }

    /// <summary>
    /// サーバ接続・切断時の種々の処理
    /// 一定時間応答がなければサーバと切断する
    /// </summary>
    private void ObserveServerResponse()
    {
        this.ServerTime.Update();

        // オフラインモードではエラー処理をしない
        if(!GameMainObject.IsOfflineMode() && this.ServerTime.NoResponseTime > NetworkTimeoutLimit) {
            // 応答がしばらくない
            // 一応エラー処理をする
            ErrorCodeStacks.Add(StringTableHelper.GetStringData(1000, 13));
            // Queues the timeout text before disconnecting so ErrorDisplay can show it.
            DisconnectServer();
        }
    }

    #region 汎用的な受信処理
    private void OnRecvCallCriticalError(uint error_code)
    {
        // Codes not matched by GetCriticalErrorMessage produce a null entry in ErrorCodeStacks.
        var err = (Griffon.mission_protocol.enum_critical_error)error_code;
        Logger.Error(" <= call_critical_error [" + err + "(" + error_code + ")]");
        ErrorCodeStacks.Add(GetCriticalErrorMessage(err));
        DisconnectServer();
    }

    private string GetCriticalErrorMessage(Griffon.mission_protocol.enum_critical_error err)
    {
        // Worked example: an enum value of 5 is shown as ErrorCode=100005, after the string-table
        // text for its case.
        int errorCode = (int)err + 100000;
        switch (err)
        {
            // 致命的なエラー
            case Griffon.mission_protocol.enum_critical_error.ENUM_CRITICAL_ERROR_BUG:
                return  StringTableHelper.GetStringData(1000, 1) + ":ErrorCode=" + errorCode;
            case Griffon.mission_protocol.enum_critical_error.ENUM_CRITICAL_ERROR_UNEXPECTED_PACKET:
                return StringTableHelper.GetStringData(1000, 2) + ":ErrorCode=" + errorCode;
            case Griffon.mission_protocol.enum_critical_error.ENUM_CRITICAL_ERROR_MEMORY_LEAK:
                return StringTableHelper.GetStringData(1000, 3) + ":ErrorCode=" + errorCode;
            case Griffon.mission_protocol.enum_critical_error.ENUM_CRITICAL_ERROR_UNEXPECTED_STATE:
                return StringTableHelper.GetStringData(1000, 4) + ":ErrorCode=" + errorCode;
            case Griffon.mission_protocol.enum_critical_error.ENUM_CRITICAL_ERROR_BAD_PARAM:
                return StringTableHelper.GetStringData(1000, 5) + ":ErrorCode=" + errorCode;
            case Griffon.mission_protocol.enum_critical_error.ENUM_CRITICAL_ERROR_OTHER:
                return StringTableHelper.GetStringData(1000, 6) + ":ErrorCode=" + errorCode;
            default:
                break;
        }
        return null;
    }

    private void OnRecvCallCloseConnection(string message)
    {
        Logger.Error(" <= call_close_connection [" + message + "]");
        // The server's text is queued verbatim as the error message.
        ErrorCodeStacks.Add(message);
        DisconnectServer();
    }

    private void OnRecvRequestDisConnection(uint mode)
    {
        Logger.Debug(" <= OnRecvRequestDisConnection(" + mode + ")");
        DisconnectServer();
    }

    private void OnRecvCallServerMessage(string message)
    {
        Logger.Error(" <= OnRecvCallServerMessage [" + message + "]");
        // Only shows the text; the connection stays open.
        CommonDialog.Open_Ok(message, null);
    }
    #endregion

    #region 認証処理
    /// <summary>
    /// サーバとのTCP接続が確立した後、起動完了はサーバからの認証を要求するパケットが来た時
    /// 3項目からなる。
    /// </summary>
    private void OnRecvRequestAuthParam(ulong major, ulong minor, uint obj)
    {
        Logger.Debug(" <= request_auth_param(" + major + "," + minor + "," + obj + ")");

        // The server asking for authentication ends the connect window, so ConnectingCheck stops
        // timing it.
        isNowConnecting = false;
        // バージョンが違ったら再起動を要求
        if (major != 210 || minor != 1)
        {
            // Only the version pair (210, 1) is accepted. Any other pair queues the update
            // message, sets IsVersionUpdate, disconnects and asks to leave the room, and
            // ErrorDisplay later offers the download site.
            ErrorCodeStacks.Add(StringTableHelper.GetStringData(4, 0));
            // アップストア起動をしたいのでDisconnectServerの後にメッセージ表示
            IsVersionUpdate = true;
            DisconnectServer();
            UserInfoModel.Get().RequestExitRoom(null);
            return;
        }

        //空で認証情報を作る
        auth_param quth_param = new auth_param();

        //キャラクター認証結果を待ち受けするための認証情報を設定しておく

        if(this.isChatConnect == true) {
            // Token source priority: the chat flag first, then a valid web room token, otherwise
            // fixed local values with the quest code as passcode.
            quth_param.roomtoken = ChatRoomModel.Get().ConnectRoomToken;
            quth_param.charactertoken = AccountModel.Get().SessionToken;
            quth_param.passcode = string.Empty;
            this.isChatConnect = false;
       } else if (UserInfoModel.Get().IsValidRoomToken())                          //チャレンジ
        {
            var roomInfo = UserInfoModel.Get().WebRoomInfo;
            // A non-empty TeamBattleToken wins; when TeamBattleToken is empty, roomInfo.Token is
            // used.
            quth_param.roomtoken = string.IsNullOrEmpty(roomInfo.TeamBattleToken) ? roomInfo.Token : roomInfo.TeamBattleToken;
            quth_param.charactertoken = AccountModel.Get().SessionToken;
            quth_param.passcode = string.Empty;
        }
        else                                                                        //ローカル
        {
            //認証情報を解析サーバに送信しようと思ったらこの部分を修正する
            quth_param.roomtoken = "griffon_debug_room_token";

            var questId = UserInfoModel.Get().WebRoomInfo.MasterQuestId;

            quth_param.charactertoken = "1";

            //パスコードを追加する(クエストIDの数値を設定している)
            //ローカルの場合だけ
            quth_param.passcode = questId.code.ToString();
        }

        //AuthResultがnull以外の場合、認証に成功したことを示す
        //失敗した場合には、最初にnullをセットしておく
        this.AuthResult = null;

        // The session token is masked in the log.
        Logger.Debug(" => response_auth_param(" + (uint)210 + "," + (uint)1 + "," + quth_param.roomtoken + "," + "****" + "," + quth_param.passcode + ")");
        // The response repeats the accepted version pair; GetSender is null unless ConnectServer
        // created a SenderClient.
        GetSender().Sendresponse_auth_param(210, (ulong)1, quth_param);                     //サーバ認証を要求するパケットがきたので、その認証情報を返す

    }

    private void OnRecvAuthResult(uint result)
    {
        enum_auth_resultcode r = (enum_auth_resultcode)result;
        string msg = " <= auth_result [" + r + "(" + result + ")]";
        // Any result other than OK queues a message, disconnects and leaves the room; OK stores
        // the raw value, so AuthResult becomes non-null.
        if (r != enum_auth_resultcode.ENUM_AUTH_RESULTCODE_OK)
        {
            ErrorCodeStacks.Add(GetAuthErrorMessage(r));
            Logger.Error(msg);
            DisconnectServer();
            UserInfoModel.Get().RequestExitRoom(null);        //ロビーに戻るAPI
        }
        else
        {
            Logger.Debug(msg);
            this.AuthResult = result;
        }
    }

    private string GetAuthErrorMessage(enum_auth_resultcode err)
    {
        int errorCode = (int)err;
        // Worked example: code 3 yields "ErrorCode=3", a newline, then string-table entry 2000/3.
        return "ErrorCode=" + errorCode + "\n" + StringTableHelper.GetStringData(2000, (uint)errorCode);
    }

    #endregion

    #region Vector3ConvertHelper
    /// <summary>
    /// Server vectors are planar: c2s drops y, s2c sets y to 0, and s2c discards direction.
    /// </summary>
    public static vector2_xz c2sVector(Vector3 clVector)
    {
        return new vector2_xz
        {
            x = clVector.x,
            z = clVector.z,
        };
    }

    public static vector2_xz_direction c2sVectorDirection(Vector3 clVector, uint angle)
    {
        return new vector2_xz_direction
        {
            x = clVector.x,
            z = clVector.z,
            direction = angle,
        };
    }

    public static Vector3 s2cVector(vector2_xz svVector)
    {
        return new Vector3(svVector.x, 0.0f, svVector.z);
    }

    public static Vector3 s2cVector(vector2_xz_direction svVector)
    {
        return new Vector3(svVector.x, 0.0f, svVector.z);
    }
    #endregion

    #region WebAPI
    /// <summary>WebAPI.</summary>
    public WebAPI Web { get; private set; }

    /// <summary>WebAPIエラーハンドラ.</summary>
    /// <param name="errors">エラー</param>
    private void WebAPIErrorHandler(IEnumerable<RpcException> errors) {
        // 送られてくるのはリレーションが前提
        // リレーションの先頭を抜き取ってエラーダイアログを表示する
        NetworkManager.DuringErrorProcessing = false;
        // Only the first error is handled, because the loop always breaks after one pass; an empty
        // collection just closes the waiting window.
        foreach (var e in errors) {
            // 通信エラーの場合、切断したりリトライしたりアプリ起動しなおしたりする。
            if(e.ErrorType != "RETENTION") {
                // エラーダイアログ表示
                Logger.Error(e.Message);
                NetworkManager.DuringErrorProcessing = true;
                // The dialog callback runs when OK is pressed, after m_errorType below has been
                // set to this error's type, so the switch sees RESTART or TRANSITION from it.
                CommonDialog.Open_Ok(e.Message, (result, select_btn, dialog) =>
                {
                    NetworkManager.DuringErrorProcessing = false;
                    dialog.Close();
                    // 一意のアクションを返す（再起動or遷移）
                    switch (m_errorType) {
                    case "RESTART":
                        GameMainObject.GetInstance().OnRestart();
                        break;
                    case "TRANSITION":
                        GameMainObject.GetInstance().OnTransition(e.TargetScene);
                        break;
                    }
                });
            } else {
                // リトライ
                Logger.Warning(string.Format("API : RETENTION : {0}", e.Message));
            }
            m_errorType = e.ErrorType;
            break;
        }
        // 最後にWebAPI表示中のコミュニケーション表示は消して差し上げる。
        CommunicationWaiting.CloseWnd();
    }

    /// <summary>エラータイプ</summary>
    private string m_errorType = string.Empty;

    /// <summary>WebAPIロガー.</summary>
    /// <param name="message">メッセージ</param>
    private void WebAPILogger(string message) {
        Logger.Debug(" *** WebAPI Log *** " + message);
    }

    /// <summary>URL Schemeコードをデータベースに送る</summary>
    public void SendSchemeCode(Action OnComplete, Action OnError)
    {
        // The stored URL scheme is tried first, then the Atom scheme; if both are empty,
        // OnComplete runs at once and no task starts.
        Task task = SendSchemeCode(Griffon.Utility.GetURLScheme(), OnComplete, OnError);
        if (task == null)
        {
            task = SendSchemeCode(AtomInterface.GetURLSchemeFromAtom(), OnComplete, OnError);
            if (task == null)
            {
                Logger.Debug("SchemeCode is empty");
                if (OnComplete != null) OnComplete();
            }
        }

        // Both stored scheme keys are deleted whichever path ran, so the same code is not sent
        // again.
        PlayerPrefs.DeleteKey("URLScheme");
        PlayerPrefs.DeleteKey("AtomScheme");

        if (task == null) return;

        Web.StartTask(task);
    }

    private Task SendSchemeCode(string scheme, Action OnComplete, Action OnError)
    {
        if (string.IsNullOrEmpty(scheme)) {
            return null;
        }
        string cid = GetCodeFromScheme(scheme, "cid=");
        string serial = GetCodeFromScheme(scheme, "serial=");
        Logger.Debug("SendSchemeCode( cid[" + cid + "] serial[" + serial + "] )");
        Task task = ((Task)Web.Interface.EnterAtomAsync(cid, serial)
                      .OnComplete(obj => {
                          if(OnComplete != null) OnComplete();
                      }))
                      .OnErrorAsOne((e) => {
                          if(OnError != null) OnError();
                      });
        return task;
    }

    private string GetCodeFromScheme(string scheme, string head)
    {
        if(string.IsNullOrEmpty(scheme)) return null;
        int idx = scheme.IndexOf(head);
        // Takes the text after head, up to the next '&' or the end of the string.
        return scheme.Substring(idx + head.Length).Split('&')[0];
    }

    #endregion

    #region API

    /// <summary>送信クラス取得</summary>
    public static void SenderCL(System.Action<SenderClient> OnResult)
    {
        // The callback runs only when both a registered manager and a live sender exist; otherwise
        // the call does nothing.
        var instance = NetworkManager.GetInstance();
        if (instance == null)
        {
            return;
        }

        var sender = instance.GetSender();
        if (sender == null)
        {
            return;
        }

        OnResult(sender);
    }

    /// <summary>受信クラス取得</summary>
    public static void ReceiverCL(System.Action<DispatcherClient> OnResult)
    {
        // Same pattern as SenderCL, but for the client dispatcher, which exists once
        // InitializeManager has run.
        var instance = NetworkManager.GetInstance();
        if (instance == null)
        {
            return;
        }

        var receiver = instance.GetReceiver();
        if (receiver == null)
        {
            return;
        }

        OnResult(receiver);
    }
    #endregion
}
