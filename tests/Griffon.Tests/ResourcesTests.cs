using System.Collections;
using System.Collections.Generic;
using Game.NewResources;
using Griffon.mission_protocol;
using Griffon.Models;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>Part 003's resources manager and the chat room's models, as the room and UI use them.</summary>
	public class ResourcesTests : EngineTest
	{
		public ResourcesTests() { Database.GetInstance().ResetModelAll(); }

		[Fact]
		public void ALoadArrivesOnTheNextUpdateThroughTheHandlerSetAfterAsking()
		{
			var manager = ResourcesManager.GetInstance();
			var notification = new ResourcesManager.LoadNotification();
			manager.LoadSE(1, notification);
			bool arrived = false;
			notification.OnResult = obj => arrived = true;

			Assert.True(notification.IsLoading());
			manager.Update();
			Assert.True(arrived);
			Assert.False(notification.IsLoading());
		}

		[Fact]
		public void ActionTableKeepsItsLastLineWithoutAFinalNewline()
		{
			Resources.Register("Assets/ExternalResources/Action/Continuous_test", new TextAsset("i,1\r\np,10,0,1,0,0,0,0\r\ni,2"));
			List<ContinuousAction> actions = new ContinuousDataLoader().LoadCSVContinuousActionObject("Action/Continuous_test");

			Assert.Equal(new uint[] { 1, 2 }, actions.ConvertAll(action => action.continuousID));
		}

		[Fact]
		public void CharacterBundlesCountAsLoadingUntilTheirLoadEnds()
		{
			var manager = ResourcesManager.GetInstance();
			bool? result = null;
			IEnumerator load = manager.characterDataloader.LoadCharacterAssetBundle(new npcinformation { objectid = 7, masterid = 100 }, ok => result = ok);

			Assert.True(load.MoveNext());
			Assert.False(manager.IsDoneLoadAllAssetBundle());
			while (load.MoveNext()) { }
			Assert.True(manager.IsDoneLoadAllAssetBundle());
			Assert.True(result);
		}

		[Fact]
		public void ChatLogKeepsTheRoomsLinesAndTellsOfSpeechAndShouts()
		{
			var log = ChatLogModel.GetStandbyRoomChat();
			var spoken = new List<ChatLogModelInfo>();
			int shouts = 0, changes = 0;
			log.OnSpeech += spoken.Add;
			log.OnShout += () => shouts++;
			log.OnChange += _ => changes++;

			log.AddChatRoomMessage(enum_message_type.MSG_CHAT, 3, "alice", "hello");
			log.AddChatRoomSystemMessage("welcome");
			log.AddShoutMessage(new[] { new shout_message_struct { target = 4, name = "bob", message = "help" } });

			Assert.Equal("alice", Assert.Single(spoken).GetNickName());
			Assert.Equal(1, shouts);
			Assert.Equal(3, changes);
			Assert.Equal(new[] { ChatLogModelInfo.MessageKind.Speech, ChatLogModelInfo.MessageKind.System, ChatLogModelInfo.MessageKind.Shout },
				log.ChatRoomMessageList.ConvertAll(line => line.GetKind()));
			log.ResetLog();
			Assert.Empty(log.ChatRoomMessageList);
		}

		[Fact]
		public void RoomMembersJoinOnceAndLeave()
		{
			var members = ChatRoomMemberListModel.Get();
			var joined = new List<uint>();
			var exited = new List<uint>();
			members.OnJoin += member => joined.Add(member.ObjectID);
			members.OnExit += exited.Add;
			var info = new chatroomcharacterinformation { objectid = 5, guildname = "g" };
			info.personaldata.name = "carol";

			members.JoinMember(info);
			info.personaldata.name = "carol2";
			members.JoinMember(info);
			members.ExitMember(5);
			members.ExitMember(5);

			Assert.Equal(new uint[] { 5 }, joined);
			Assert.Equal(new uint[] { 5 }, exited);
			Assert.Null(members.GetMember(5));
		}
	}
}
