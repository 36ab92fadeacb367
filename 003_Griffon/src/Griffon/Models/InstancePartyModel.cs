/*
 * Tracks the player's instant party inside the chat room: its members, the previous member list
 * and the master's object ID. Create, invite, leave, expel, invite-answer and connection-change
 * requests are sent through NetworkManager.SenderCL. State changes arrive through the dispatcher
 * handlers that SetupReceiverInChatRoom attaches and RemoveReceiverInChatRoom must detach from the
 * same receiver. Inviting while not in a party first creates one, and the stored invite is sent
 * once the create response succeeds. A connection-change message moves the player into battle with
 * room info built from that message.
 */
using System.Collections.Generic;
using Griffon.mission_protocol;
using Game.Manager;

namespace Griffon.Models
{
    public class InstancePartyModel : System.IDisposable, IModel
    {
        // イベント
        /// <summary>パーティが作成された</summary>
        public System.Action<InstancePartyModel> OnCreatedParty;
        /// <summary>パーティの更新</summary>
        public System.Action<InstancePartyModel> OnUpdateParty;
        /// <summary>パーティを脱退した</summary>
        public System.Action<InstancePartyModel> OnPartyExit;

        // パーティ情報
        public class InstancePartyInfo
        {
            public InstancePartyInfo(string name, int user_id, int chara_id, uint object_id, enum_slotstatus status) {
                Name = name;
                UserID = user_id;
                CharaID = chara_id;
                ObjectID = object_id;
                Status = status;
            }

            /// <summary>名前</summary>
            public string Name { get; private set; }
            /// <summary>ユーザーID</summary>
            public int UserID { get; private set; }
            /// <summary>キャラクターID</summary>
            public int CharaID { get; private set; }
            /// <summary>オブジェクトID</summary>
            public uint ObjectID { get; private set; }
            /// <summary>メンバー状態</summary>
            public enum_slotstatus Status { get; set; }
        }

        // メンバーリスト
        public List<InstancePartyInfo> PartyList { get; private set; }
        // 以前のメンバーリスト
        public List<InstancePartyInfo> PrePartyList { get; private set; }
        // パーティーマスタのオブジェクトID
        public uint PartyMasterObjectID { get; private set; }
        // パーティの最大人数
        public int MaxMemberCount { get { return 4; } }
        /// <summary>パーティに所属しているかどうか</summary>
        public bool IsJoinedParty { get { return (0 < PartyList.Count); } }
        // パーティ作成リクエストで加入を希望するユーザーのオブジェクトID
        private uint? CreatePartyRequestUserObjectID { get; set; }

        /// <summary>
        /// PrePartyList stays null until the first member update, and Clear sets it back to null,
        /// so readers must check it before use.
        /// </summary>
        public InstancePartyModel() {
            PartyList = new List<InstancePartyInfo>();
        }

        public static InstancePartyModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<InstancePartyModel>("InstancePartyModel");
        }

        public void Dispose()
        {
            // The three party callbacks are public fields rather than events, so any code may
            // assign them; Dispose drops them together with the OnChange subscribers.
            OnCreatedParty = null;
            OnUpdateParty = null;
            OnPartyExit = null;
            OnChange = null;
        }

        public event System.Action<InstancePartyModel> OnChange;
        public void Refresh()
        {
            if (OnChange != null) OnChange(this);
        }

        public void Save()
        {
            // 無し
            return;
        }

        public void Reset()
        {
            Clear();
        }

        /// <summary>
        /// Party state is pushed by the server, so Request only notifies OnChange subscribers with
        /// the current state.
        /// </summary>
        public void Request()
        {
            // 無し
            Refresh();
            return;
        }

        /// <summary>
        /// Leaves no members and no master; IsJoinedParty turns false because it is derived from
        /// PartyList.Count.
        /// </summary>
        public void Clear() {
            PartyMasterObjectID = 0;
            PartyList.Clear();
            PrePartyList = null;
        }

        /// <summary>
        /// 自分がパーティーマスタかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsPartyMaster()
        {
            // Compares the local character's object ID with the master ID last taken from a member
            // update or set by a successful create.
            return (ManagerBase<CharaManager>.GetInstance().SelfObjectID == this.PartyMasterObjectID);
        }

        /// <summary>
        /// バトル実行を行えるかどうかのチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckPartyMaster()
        {
            // Battle is allowed outside the chat room and when not in a party; inside a party only
            // the master passes, so members get the refusal dialog in CheckPartyForBattle.
            if (MonoInstance<ChatRoomScene>.GetInstance() == null) return true;     // チャットルーム外のときはtrueを返す

            if (!this.IsJoinedParty) return true;
            
            return this.IsPartyMaster();
        }

        /// <summary>
        /// パーティを組んでいるかどうかの確認
        /// </summary>
        /// <returns></returns>
        public bool CheckParty()
        {
            // Outside the chat room the player counts as not in a party, whatever PartyList holds.
            if (MonoInstance<ChatRoomScene>.GetInstance() == null) return false;  // チャットルーム外のときはfalseを返す
            
            return this.IsJoinedParty;
        }

        /// <summary>
        /// バトル実行を行うための権限チェック
        /// </summary>
        /// <param name="execWhenThrough"></param>
        public void CheckPartyForBattle(System.Action execWhenThrough)
        {
            // When the check fails the action is not run and a string-table message is shown
            // instead.
            if (!CheckPartyMaster())
            {
                CommonDialog.Open_Ok(StringTableHelper.GetStringData(82, 10000), null);
                return;
            }

            execWhenThrough();
        }

        /// <summary>
        /// パーティを脱退するかどうかの確認
        /// </summary>
        /// <param name="execWhenThrough"></param>
        public void CheckPartyForExit(System.Action execWhenThrough)
        {
            // A party member in the chat room must confirm in an OK/Cancel dialog, and the action
            // runs only on OK. Anyone else runs it at once.
            if (CheckParty())
            {
                CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(82, 10001), () =>
                {
                    execWhenThrough();
                }, null);
                return;
            }

            execWhenThrough();
        }

        /// <summary>
        /// パーティに招待を行う。パーティが存在していない場合はパーティを作成してから招待する。
        /// </summary>
        /// <param name="object_id"></param>
        public void RequestInviteParty(uint object_id)
        {
            // Not in a party: the target is stored and a party is created, and
            // OnResponsePartyCreate sends the actual invite once creation succeeds.
            if (!IsJoinedParty)
            {
                // パーティには所属していない時には、加入希望のユーザーを保存して、パーティを作成する
                CreatePartyRequestUserObjectID = object_id;
                RequestCreateParty();
                return;
            }
            else
            {
                // A member who is not the master falls through both branches, so nothing is sent.
                if (IsPartyMaster())
                {
                    // With the fixed limit of 4, a master already listing 4 members sees the
                    // full-party dialog instead of sending an invite.
                    if (MaxMemberCount <= PartyList.Count)
                    {
                        // 満員確認
                        CommonDialog.Open_Ok(StringTableHelper.GetStringData(82, 10008), null);
                        return;
                    }

                    NetworkManager.SenderCL(
                        delegate(Griffon.mission_protocol.SenderClient sender)
                        {
                            Logger.Debug(" => Sendrequest_party_invite : " + object_id.ToString());
                            sender.Sendrequest_instantparty_invite(object_id);
                        });
                    return;
                }
            }
        }

        /// <summary>
        /// パーティを脱退
        /// </summary>
        public void RequestLeaveParty()
        {
            NetworkManager.SenderCL(
                        delegate(Griffon.mission_protocol.SenderClient sender)
                        {
                            Logger.Debug(" => Sendrequest_party_exit");
                            sender.Sendrequest_instantparty_exit(0);

                            // Right after sending, result 0 is passed to OnResponsePartyExit, the
                            // same handler that response_instantparty_exit is wired to. That path
                            // therefore also runs locally without waiting for the reply.
                            OnResponsePartyExit(0);
                        });

            return;
        }

        /// <summary>
        /// パーティから追放
        /// </summary>
        /// <param name="object_id"></param>
        public void RequestExpulsionParty(uint object_id)
        {
            NetworkManager.SenderCL(
                        delegate(Griffon.mission_protocol.SenderClient sender)
                        {
                            Logger.Debug(" => Sendrequest_party_exit : " + object_id.ToString());
                            // Expelling reuses the exit request with the target's object ID, while
                            // leaving oneself sends 0.
                            sender.Sendrequest_instantparty_exit(object_id);
                        });
        }

        /// <summary>
        /// パーティー招待への返答
        /// </summary>
        /// <param name="participation">true:参加、false:不参加</param>
        public void ResponsePartyInviteRecv(bool participation)
        {
            NetworkManager.SenderCL(
                        delegate(Griffon.mission_protocol.SenderClient sender)
                        {
                            uint result = participation ? 1u : 0;
                            Logger.Debug(" => Sendresponse_party_invite_recv : " + result.ToString());
                            // bool => uint変換 1:true 0:false
                            sender.Sendresponse_instantparty_invite_recv(result);
                        });
        }

        /// <summary>
        /// パーティーの作成
        /// </summary>
        public void RequestCreateParty()
        {
            NetworkManager.SenderCL(
                        delegate(Griffon.mission_protocol.SenderClient sender)
                        {
                            Logger.Debug(" => Sendrequest_party_create");
                            sender.Sendrequest_instantparty_create(0);
                        });

            return;
        }

        /// <summary>
        /// チャットルーム中のレシーバーを設定
        /// </summary>
        public void SetupReceiverInChatRoom(DispatcherClient receiver)
        {
            // パーティー招待の通知
            receiver.request_instantparty_invite_recv += OnRequestPartyInviteRecv;
            // パーティー作成レスポンス
            receiver.response_instantparty_create += OnResponsePartyCreate;
            // パーティー脱退レスポンス
            receiver.response_instantparty_exit += OnResponsePartyExit;
            // パーティー招待レスポンス
            receiver.response_instantparty_invite += OnResponsePartyInvite;
            // パーティーメンバー更新通知
            receiver.update_instantparty_member += OnUpdatePartyMember;
            // パーティー脱退通知
            receiver.exit_instantparty += OnExitParty;

            // 接続先の変更を受け取る
            receiver.response_connection_change += OnRecvResponseConnectionChange;
        }

        /// <summary>
        /// チャットルーム中のレシーバーを解除
        /// </summary>
        public void RemoveReceiverInChatRoom(DispatcherClient receiver)
        {
            // パーティー招待の通知
            receiver.request_instantparty_invite_recv -= OnRequestPartyInviteRecv;
            // パーティー作成レスポンス
            receiver.response_instantparty_create -= OnResponsePartyCreate;
            // パーティー脱退レスポンス
            receiver.response_instantparty_exit -= OnResponsePartyExit;
            // パーティー招待レスポンス
            receiver.response_instantparty_invite -= OnResponsePartyInvite;
            // パーティーメンバー更新通知
            receiver.update_instantparty_member -= OnUpdatePartyMember;
            // パーティー脱退通知
            receiver.exit_instantparty -= OnExitParty;
            
            // 接続先の変更を受け取る
            receiver.response_connection_change -= OnRecvResponseConnectionChange;
        }
        #region 受信処理
        // パーティーへの招待
        private void OnRequestPartyInviteRecv(uint object_id)
        {
            // An invite from someone not found in the chat room member list is ignored, and no
            // answer is sent.
            ChatRoomMemberInfo host_info = ChatRoomMemberListModel.Get().GetMember(object_id);
            if (host_info != null)
            {
                CommonDialog.Open_OkCancel(
                    string.Format(StringTableHelper.GetStringData(82, 10002), host_info.Name),
                    () =>
                    {
                        // Accepting sends the answer first, then returns to the home top and
                        // closes each quest detail and room setting window.
                        this.ResponsePartyInviteRecv(true);

                        GameMainObject.GoToHomeTop();
                        WindowManager.Close(Window.WindowIndex.QuestDetail);
                        WindowManager.Close(Window.WindowIndex.QuestDetailLimited);
                        WindowManager.Close(Window.WindowIndex.QuestDetailPvE);
                        WindowManager.Close(Window.WindowIndex.QuestRoomSetting);
                    },
                    () =>
                    {
                        this.ResponsePartyInviteRecv(false);
                    }
                );
            }
        }

        // パーティー作成
        private void OnResponsePartyCreate(uint a_result)
        {
            // The master is set to self only on success; IsResponseSuccess has already shown a
            // dialog for any failure.
            if (IsResponseSuccess(a_result))
            {
                PartyMasterObjectID = ManagerBase<CharaManager>.GetInstance().SelfObjectID;
                // PartyList is filled only by member updates, so IsJoinedParty can still be false
                // here even though the master ID is now set.
                if (CreatePartyRequestUserObjectID != null)
                {
                    // パーティ作成リクエストのついでで加入希望のプレイヤーいた場合
                    NetworkManager.SenderCL(
                            delegate(Griffon.mission_protocol.SenderClient sender)
                            {
                                Logger.Debug(" => Sendrequest_party_invite : " + CreatePartyRequestUserObjectID.Value.ToString());
                                sender.Sendrequest_instantparty_invite(CreatePartyRequestUserObjectID.Value);
                            });
                }

                if (null != OnCreatedParty)
                    OnCreatedParty(this);
            }
            // The pending invite target is dropped whether or not creation succeeded, so a failed
            // create leaves no invite waiting for a later one.
            CreatePartyRequestUserObjectID = null;
        }

        // 自分のパーティ脱退
        private void OnResponsePartyExit(uint a_result)
        {
            if (IsResponseSuccess(a_result))
            {
                // Only a successful result clears local party state.
                this.Clear();
            }

            Logger.Debug(" <= OnResponsePartyExit " + a_result.ToString());
        }

        // パーティから強制脱退
        private void OnExitParty(uint a_result)
        {
            // A forced exit clears state regardless of a_result, which is only logged.
            this.Clear();

            ChatLogModel.GetStandbyRoomChat().AddChatRoomSystemMessage(StringTableHelper.GetStringData(82, 10004));

            if (null != OnPartyExit)
                OnPartyExit(this);

            Logger.Debug(" <= OnExitParty " + a_result.ToString());

        }

        // パーティ招待
        private void OnResponsePartyInvite(uint a_result)
        {
            // Success needs no action; failures have already shown their dialog inside
            // IsResponseSuccess.
            if (IsResponseSuccess(a_result))
            {
                // 返答しない
            }

            Logger.Debug(" <= OnResponsePartyInvite " + a_result.ToString());
        }

        // パーティー更新通知
        private void OnUpdatePartyMember(uint a_master, chatroomcharacterinformation[] a_partymembers)
        {
            // The master ID is stored even when the member array is null, in which case
            // UpdatePartyMembers leaves both lists unchanged.
            this.PartyMasterObjectID = a_master;

            UpdatePartyMembers(ref a_partymembers);

            // パーティー更新通知
            if (null != OnUpdateParty)
                OnUpdateParty(this);
        }

        // 接続先の変更があった
        private void OnRecvResponseConnectionChange(uint a_ipaddress, uint a_port, string a_token)
        {
            Logger.Debug(" <= responce_connection_change " + a_ipaddress + ":" + a_port + " " + a_token);
            
            var room = new Solleren.Griffon.Network.RoomInfo();
            if ( IsPartyMaster() )
            {
                room.Id = UserInfoModel.Get().RoomID;      // パーティーマスタは自分のルームIDで良い
            }
            else
            {
                room.Id = -1;                              // パーティメンバーはチャットルームを開かなければいけないので、-1を設定
            }
            // Host is the decimal text of the raw uint address; AsRequestConnectionChange packs
            // Host back into a uint through IPToUInt when sending.
            room.Host = a_ipaddress.ToString();
            room.Port = (int)a_port;
            room.Token  = a_token;

            // ルーム情報のトークンを更新する
            var character = UserInfoModel.Get().GetSelectedCharacter();
            // The selected character gets the same token before the quest room info is stored and
            // battle starts.
            character.RoomToken = a_token;

            QuestRoomModel.SetQuestRoomInfo(room, false);

            GameMainObject.GoToBattle();
        }

        #endregion 受信処理

        /// <summary>
        /// レスポンスが正常かどうか
        /// </summary>
        /// <param name="a_result"></param>
        /// <returns></returns>
        private bool IsResponseSuccess(uint a_result)
        {
            // Every result other than Success shows a dialog and returns false, so callers only
            // handle success. Codes not listed show a generic message with the enum name appended.
            var result = (enum_chatroom_party_result)a_result;

            switch (result)
            {
                case enum_chatroom_party_result.Success:
                    return true;
                case enum_chatroom_party_result.MemberFull:
                    CommonDialog.Open_Ok(StringTableHelper.GetStringData(82, 10010), null);
                    break;
                case enum_chatroom_party_result.AlreadyRequesting:
                    CommonDialog.Open_Ok(StringTableHelper.GetStringData(82, 10011), null);
                    break;
                case enum_chatroom_party_result.AlreadyJoin:
                    CommonDialog.Open_Ok(StringTableHelper.GetStringData(82, 10012), null);
                    break;
                default:
                    CommonDialog.Open_Ok(StringTableHelper.GetStringData(82, 10003) + result.ToString(), null);
                    break;
            }
            return false;
        }

        /// <summary>
        /// パーティメンバーのリストを更新とログの書き出し
        /// </summary>
        /// <param name="a_partymembers"></param>
        private void UpdatePartyMembers(ref chatroomcharacterinformation[] a_partymembers)
        {
            // A null array leaves both lists unchanged; otherwise the current list is copied into
            // PrePartyList before PartyList is rebuilt.
            if (a_partymembers == null) return;

            this.PrePartyList = new List<InstancePartyInfo>(PartyList);
            this.PartyList.Clear();

            ChatRoomMemberListModel chatMemberModel = ChatRoomMemberListModel.Get();
            ChatRoomMemberInfo chatRoom_info = null;

            int count = a_partymembers.Length;
            for (int i = 0; i < count; ++i)
            {
                 // Each entry also refreshes the chat room member list; entries it returns null
                 // for are logged and left out of PartyList.
                 chatRoom_info = chatMemberModel.UpdateRoomMemberInfo(ref a_partymembers[i]);

                if (chatRoom_info == null)
                {
                    Logger.Warning("not user from in chat room : " + a_partymembers[i].objectid);
                    continue;
                }

                // 保存
                InstancePartyInfo party_info = new InstancePartyInfo(
                    a_partymembers[i].personaldata.name,
                    chatRoom_info.UserID,
                    chatRoom_info.CharacterID,
                    chatRoom_info.ObjectID,
                    (enum_slotstatus)a_partymembers[i].slotstatus
                    );
                this.PartyList.Add(party_info);

                // Announces only newcomers: with previous user IDs {10, 11} and incoming {10, 12},
                // the join message is posted for user 12 alone. On the first update the copy is
                // empty, so every member is announced.
                if (!PrePartyList.Exists(obj => obj.UserID == party_info.UserID))
                {
                    ChatLogModel.GetStandbyRoomChat().AddChatRoomSystemMessage(string.Format(StringTableHelper.GetStringData(82, 10009), party_info.Name));
                }
            }
        }

        /// <summary>
        /// 戦いの場への接続先変更リクエスト
        /// </summary>
        /// <param name="info"></param>
        public void AsRequestConnectionChange(Solleren.Griffon.Network.RoomInfo info)
        {
            NetworkManager.SenderCL(delegate(Griffon.mission_protocol.SenderClient obj)
            {
                // Port and token pass through unchanged; the host string is packed into a uint by
                // IPToUInt.
                obj.request_connection_change( StandbyPvPRoomUI.IPToUInt(info.Host), (uint)info.Port, info.Token);
            });
        }
    }
}
