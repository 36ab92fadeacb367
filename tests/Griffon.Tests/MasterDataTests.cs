using System;
using System.Collections.Generic;
using System.IO;
using GriffonData;
using ProtoBuf;
using Solleren.Griffon.Network;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	/// <summary>Master data written by GriffonDataSerializer and read back through DatabaseAsset, as the game reads it.</summary>
	public class MasterDataTests
	{
		class NotInTheModel { }

		static byte[] Write(object value)
		{
			using (var stream = new MemoryStream())
			{
				new GriffonDataSerializer().Serialize(stream, value);
				return stream.ToArray();
			}
		}

		// As DatabaseAsset.Deserialize and StringTableHelper.LoadDefaultStringTable read.
		static T Read<T>(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				return (T)new GriffonDataSerializer().Deserialize(stream, null, typeof(T));
			}
		}

		[Fact]
		public void Database_ComesBackAsItWasWritten()
		{
			var icon = new ItemIconData { icon_id = 7, tex_id = 2, sprite_id = 3 };
			var db = new GriffonDatabase
			{
				HairStyleTable = new List<HairStyleData> { new HairStyleData { id = 1, modeId = 10 }, new HairStyleData { id = 2, modeId = 20 } },
				AllianceTable = new Dictionary<int, AllianceTableData> { { 4, new AllianceTableData { id = 4, name = "North", masterNpcId = 5 } } },
				GuildStackedItemTable = new Dictionary<uint, GuildStackedItemData>
				{
					{ 9, new GuildStackedItemData { Id = 9, ItemName = "Banner", MaxCount = 3, Icon = icon } },
					{ 10, new GuildStackedItemData { Id = 10, Icon = icon } },
				},
				RarityTable = new Dictionary<RARITY, RarityTableInfo> { { (RARITY)10, new RarityTableInfo { rarity = (RARITY)10, name = "rare", supportTotalPowerRate = 1.5f } } },
				StringTable = new Dictionary<uint, Dictionary<uint, string>> { { 108, new Dictionary<uint, string> { { 108u << 16, "full" } } } },
				ClientSettings = new ClientSettingsData
				{
					ChatRoom = new ClientSettingsData.ChatRoomSettings { ViewFormalModelLimitCount = 8, ModelUpdatePitch = 0.25f },
					Tutorial = new ClientSettingsData.TutorialSettings { PvpBeginnerPotential = 300 },
					Common = new ClientSettingsData.CommonSettings { UseMobPoolManager = true },
					World = new ClientSettingsData.WorldSettings { World2MaxCharacterSlot = 4 },
				},
			};

			// As the game loads it: DatabaseAsset deserializes the asset's bytes, the helpers look rows up.
			DatabaseAsset asset = DatabaseAsset.GetInstance();
			asset.Deserialize(new TextAsset(Write(db)));
			GriffonDatabase back = asset.Database;

			Assert.Equal(new[] { 10, 20 }, back.HairStyleTable.ConvertAll(h => h.modeId));
			AllianceTableData alliance = asset.GetAllianceTableData(4);
			Assert.Equal(("North", 5), (alliance.name, alliance.masterNpcId));
			Assert.Equal(20, asset.GetHairStyleData(2).modeId);
			GuildStackedItemData banner = asset.GetGuildStackedItemData(9);
			Assert.Equal(("Banner", 3u, 7, 3), (banner.ItemName, banner.MaxCount, banner.Icon.icon_id, banner.Icon.sprite_id));
			// The icon is written once and comes back as one shared row.
			Assert.Same(banner.Icon, back.GuildStackedItemTable[10].Icon);
			RarityTableInfo rare = RarityTableHelper.GetRarity((RARITY)10);
			Assert.Null(RarityTableHelper.GetRarity((RARITY)11));
			Assert.Equal(((RARITY)10, "rare", 1.5f), (rare.rarity, rare.name, rare.supportTotalPowerRate));
			Assert.Equal("full", back.StringTable[108][108u << 16]);
			ClientSettingsData settings = back.ClientSettings;
			Assert.Equal((8, 0.25f, 300, true, 4), (settings.ChatRoom.ViewFormalModelLimitCount, settings.ChatRoom.ModelUpdatePitch,
				settings.Tutorial.PvpBeginnerPotential, settings.Common.UseMobPoolManager, settings.World.World2MaxCharacterSlot));
			Assert.Null(back.BlowOffTable);
		}

		[Fact]
		public void ShippedStringTable_LoadsAsTheStartReadsIt()
		{
			var asset = (TextAsset)Resources.Load("Settings/Table/StringTable", typeof(UnityEngine.Object));
			var table = Read<Dictionary<uint, Dictionary<uint, string>>>(asset.bytes);
			Assert.False(string.IsNullOrEmpty(table[108][108u << 16 | 1]));
		}

		[Fact]
		public void TypeOutsideTheModel_IsRefused()
		{
			Assert.Throws<InvalidOperationException>(() => Write(new NotInTheModel()));
			Assert.Throws<InvalidOperationException>(() => Read<NotInTheModel>(new byte[0]));
		}

		[Fact]
		public void NullAndDefaultFields_AreLeftOut_AndReadBackAsDefaults()
		{
			Assert.Empty(Write(new GriffonDatabase()));
			Assert.Empty(Write(new HairStyleData()));
			Assert.Equal(new byte[] { 0x12, 0x00 }, Write(new AllianceTableData { name = "" }));
			Assert.NotNull(Read<HairStyleData>(new byte[0]));
			// An enum value that its enum does not declare is refused.
			Assert.Throws<ProtoException>(() => Write(new RarityTableInfo { rarity = (RARITY)12345 }));
		}

		[Fact]
		public void SubItems_SkipUnknownFields_AndMergeRepeatedRows()
		{
			// Field 15 is a gap in GriffonDatabase and field 9 a gap in a hair-style row: both are skipped.
			byte[] row = { 0x08, 0x01, 0x48, 0x05, 0x10, 0x0A };
			var bytes = new List<byte> { 0x7A, 0x01, 0x00, 0x42, (byte)row.Length };
			bytes.AddRange(row);
			bytes.AddRange(Write(new GriffonDatabase { HairStyleTable = new List<HairStyleData> { new HairStyleData { id = 2 } } }));

			GriffonDatabase back = Read<GriffonDatabase>(bytes.ToArray());

			Assert.Equal(new[] { (1, 10), (2, 0) }, back.HairStyleTable.ConvertAll(h => (h.id, h.modeId)));
		}
	}
}
