/*
 * Holds two file-backed settings objects, NetWorkConfig and GameConfig, behind a singleton; Write
 * and Read on Config call the same method on each of them. ConfigBase builds the file path under
 * Application.temporaryCachePath and opens a truncating write stream, returning null if that
 * fails. It also reads the whole file as UTF-8 and splits it into lines. GameConfig writes each
 * settings group as one comma-separated line that starts with a tag word, and Read routes each
 * line to a reader by that tag. Read also marks the preset list for lazy padding and pushes the
 * sound settings into SoundManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Text;
using System.IO;
using System.Globalization;
using Solleren.Griffon.Network;
using Griffon.Models;

public class Config : SingletonClass<Config>
{
	public NetWorkConfig netWorkConfig = new NetWorkConfig();

	public GameConfig gameConfig = new GameConfig();

	public void Write()
	{
		netWorkConfig.Write();
		gameConfig.Write();
	}

	public void Read()
	{
		netWorkConfig.Read();
		gameConfig.Read();
	}

	public static NetWorkConfig GetNetWorkConfig()
	{
		// Both static accessors go through GetInstance, so every caller shares the same pair of
		// settings objects.
		return Config.GetInstance().netWorkConfig;
	}

	public static GameConfig GetGameConfig()
	{
		return Config.GetInstance().gameConfig;
	}

	public abstract class ConfigBase
	{
		public abstract string GetFileName();

		public abstract void Write();

		public abstract void Read();

		protected string ConfigPath()
		{
			// The file sits directly in the temporary cache folder, for example temporaryCachePath
			// + "/GameConfig.txt".
			var tmpPath = "/" + this.GetFileName();
			return Application.temporaryCachePath + tmpPath;
		}

		protected FileStream WriteFileStream()
		{
			try
			{
				// FileMode.Create empties an existing file. Any exception gives null, and each
				// Write then returns without saving.
				return new FileStream(this.ConfigPath(), System.IO.FileMode.Create, System.IO.FileAccess.Write);
			}
			catch
			{
				return null;
			}
		}

		protected string[] ReadLineText()
		{
			var str = this.ReadText();
			// A missing or empty file gives null, and each Read returns early, keeping the current
			// field values.
			if (string.IsNullOrEmpty(str))
			{
				return null;
			}

			// "\r\n" is turned into "\n" before splitting, so both line endings parse the same
			// way. The final "\n" written by FsAddText leaves an empty last element.
			return str.Replace("\r\n", "\n").Split('\n');
		}

		protected string ReadText()
		{
			// OpenOrCreate creates an empty file when none exists, so a first Read gets an empty
			// string instead of an exception.
			var fs = new FileStream(this.ConfigPath(), System.IO.FileMode.OpenOrCreate, FileAccess.Read);
			var fsinfo = new FileInfo(fs.Name);
			var readbit = new byte[fsinfo.Length];
			var encode = new UTF8Encoding(true);

			// A single Read fills the buffer sized from the file length and returns straight away
			// after closing the stream.
			while (fs.Read(readbit, 0, readbit.Length) > 0)
			{
				var text = encode.GetString(readbit);
				fs.Close();
				return text;
			}

			fs.Close();

			return string.Empty;
		}

		protected void FsAddText(FileStream fs, string value)
		{
			// Each call writes its value plus "\n", so every FsAddText call adds exactly one line.
			var write = value + "\n";
			var encode = new UTF8Encoding(true);
			var writebit = encode.GetBytes(write);
			fs.Write(writebit, 0, writebit.Length);
		}
	}

	public class NetWorkConfig : ConfigBase
	{
		public string debugAccountName = "Account";

		public override string GetFileName()
		{
			return "NetWorkConfig.txt";
		}

		public override void Write()
		{
			// Before saving, the account name is refreshed from AccountModel, so what gets written
			// is the model's current value, not the field's.
			this.debugAccountName = AccountModel.Get().DebugAccountName;

			var fs = this.WriteFileStream();

			if (fs == null)
			{
				return;
			}

			this.FsAddText(fs, this.debugAccountName);

			fs.Close();
		}

		public override void Read()
		{
			var readList = this.ReadLineText();
			if (readList == null)
			{
				return;
			}

			// The first line is the account name. Since ReadLineText returned non-null, the array
			// has at least one element.
			this.debugAccountName = readList[0];
		}
	}

	public class GameConfig : ConfigBase
	{
		/// <summary>
		/// InitializePreset pads the preset list up to this count. Read skips the padding when the
		/// file already gave at least this many names.
		/// </summary>
		private const int PresetLowestCount = 30;

		/// <summary>
		/// Write does nothing while this is false, and sets it back to false after a successful
		/// save. Callers must set it to true after a change for that change to reach the file. It
		/// starts as true.
		/// </summary>
		public bool WriteRequest = true;

		public int equipWeaponSortType = 2;

		public int equipArmorSortType = 2;

		public int equipEmptySortType = 2;

		public int warehouseSortType1 = 100;

		public int warehouseSortType2 = 2;

		public int synthesisBuildupSortType1 = 100;

		public int synthesisBuildupSortType2 = 202;

		public int synthesisPrefixSortType1 = 100;

		public int synthesisPrefixSortType2 = 203;

		public int synthesisCrystalSortType1 = 100;

		public int synthesisCrystalSortType2 = 204;

		public int synthesisEvolutionSortType1 = 100;

		public int synthesisEvolutionSortType2 = 4;

		private List<string> presetList = new List<string>();

		/// <summary>
		/// The first get after Read pads the list to PresetLowestCount. The setter swaps in a new
		/// list but does not turn padding back on.
		/// </summary>
		public List<string> PresetList
		{
			get
			{
				if (this.isNeedInitializePreset)
				{
					this.isNeedInitializePreset = false;
					this.InitializePreset();
				}

				return this.presetList;
			}

			set
			{
				this.presetList = value;
			}
		}

		/// <summary>
		/// Only Read sets this flag to true; the PresetList getter or Read itself clears it.
		/// </summary>
		private bool isNeedInitializePreset;

		/// <summary> デフォプリセットを利用状態か </summary>
		public bool isDefaultPreset { get; set; }

		public bool IsMute;
		public float BGMVolume = 0.2f;
		public float SEVolume = 0.2f;
		public float VoiceVolume = 0.2f;
		public bool isInitializedPushNotification = false;
		//PUSHする
		public bool isEnablePushNotificationInvitePvP = true;
		public bool isEnablePushNotificationGuildQuestFullChainBonus = true;
		public bool isEnablePushNotificationUnlockSharedMonster = true;
		//ローカル通知する
		public bool isEnableLocalNotificationStartPvP = true;
		public bool isEnableLocalNotificationStaminaFull = true;

		public int LotPremiumSelectJob;
		public bool LotPremiumSelectSub;
		public int LotPremiumSelectPosition;

		public override string GetFileName()
		{
			return "GameConfig.txt";
		}

		public override void Write()
		{
			if (!this.WriteRequest)
			{
				return;
			}

			var fs = this.WriteFileStream();

			if (fs == null)
			{
				return;
			}

			// Line order in the file does not matter to Read, because it matches lines by tag.
			// Only the field order inside each line does.
			this.WriteSort(fs);

			this.WritePreset(fs);

			this.WritePresetInfo(fs);

			this.WriteSound(fs);

			this.WritePushNotification(fs);

			this.WriteLot(fs);

			fs.Close();

			this.WriteRequest = false;
		}

		private void WriteSort(FileStream fs)
		{
			// The field order here sets indices 1 to 13 that ReadSort reads back. With the default
			// values the line is "sort,2,100,2,100,202,100,203,100,204,2,2,100,4,".
			var sb = new StringBuilder();
			this.AppendText(sb, "sort");
			this.AppendText(sb, this.equipWeaponSortType.ToString());
			this.AppendText(sb, this.warehouseSortType1.ToString());
			this.AppendText(sb, this.warehouseSortType2.ToString());
			this.AppendText(sb, this.synthesisBuildupSortType1.ToString());
			this.AppendText(sb, this.synthesisBuildupSortType2.ToString());
			this.AppendText(sb, this.synthesisPrefixSortType1.ToString());
			this.AppendText(sb, this.synthesisPrefixSortType2.ToString());
			this.AppendText(sb, this.synthesisCrystalSortType1.ToString());
			this.AppendText(sb, this.synthesisCrystalSortType2.ToString());
			this.AppendText(sb, this.equipArmorSortType.ToString());
			this.AppendText(sb, this.equipEmptySortType.ToString());
			this.AppendText(sb, this.synthesisEvolutionSortType1.ToString());
			this.AppendText(sb, this.synthesisEvolutionSortType2.ToString());

			this.FsAddText(fs, sb.ToString());
		}

		private void WritePreset(FileStream fs)
		{
			var sb = new StringBuilder();
			this.AppendText(sb, "preset");

			// Names are written as they are, so a name must contain no comma or newline to read
			// back as one entry.
			foreach (var preset in this.presetList)
			{
				this.AppendText(sb, preset);
			}

			this.FsAddText(fs, sb.ToString());
		}

		private void WritePresetInfo(FileStream fs)
		{
			var sb = new StringBuilder();
			this.AppendText(sb, "preset_info");
			// Booleans are stored as "1" or "0" throughout, to match the
			// StringParseHelper.Read_intbool calls on read.
			this.AppendText(sb, this.isDefaultPreset ? "1" : "0");

			this.FsAddText(fs, sb.ToString());
		}

		private void WriteSound(FileStream fs)
		{
			var sb = new StringBuilder();
			this.AppendText(sb, "sound");
			// Volumes use the invariant culture so a comma decimal separator cannot break the
			// comma split on read.
			this.AppendText(sb, this.BGMVolume.ToString(CultureInfo.InvariantCulture));
			this.AppendText(sb, this.SEVolume.ToString(CultureInfo.InvariantCulture));
			// Mute sits between the SE and voice volumes, at index 3, which is the order ReadSound
			// expects.
			this.AppendText(sb, IsMute ? "1" : "0");
			this.AppendText(sb, this.VoiceVolume.ToString(CultureInfo.InvariantCulture));

			this.FsAddText(fs, sb.ToString());
		}

		private void WritePushNotification(FileStream fs)
		{
			var sb = new StringBuilder();
			// The field order is initialized, invite PvP, guild quest chain bonus, local PvP
			// start, local stamina full and shared monster unlock, matching ReadPushNotification.
			this.AppendText(sb, "pushnotify");
			this.AppendText(sb, this.isInitializedPushNotification ? "1" : "0");
			this.AppendText(sb, this.isEnablePushNotificationInvitePvP ? "1" : "0");
			this.AppendText(sb, this.isEnablePushNotificationGuildQuestFullChainBonus ? "1" : "0");
			this.AppendText(sb, this.isEnableLocalNotificationStartPvP ? "1" : "0");
			this.AppendText(sb, this.isEnableLocalNotificationStaminaFull ? "1" : "0");
			this.AppendText(sb, this.isEnablePushNotificationUnlockSharedMonster ? "1" : "0");
			this.FsAddText(fs, sb.ToString());
		}

		private void WriteLot(FileStream fs)
		{
			var sb = new StringBuilder();
			this.AppendText(sb, "lot");
			this.AppendText(sb, LotPremiumSelectJob.ToString());
			this.AppendText(sb, LotPremiumSelectSub ? "1" : "0");
			this.AppendText(sb, LotPremiumSelectPosition.ToString());

			this.FsAddText(fs, sb.ToString());
		}

		/// <summary>
		/// Every value, the last one included, is followed by a comma, so a split line always ends
		/// with an empty element. Readers either skip empty words or read by fixed index.
		/// </summary>
		private void AppendText(StringBuilder sb, string text)
		{
			sb.Append(text);
			sb.Append(",");
		}

		public override void Read()
		{
			// The flag is set before the file is read, so even with no file the first PresetList
			// access pads the list with default names.
			isNeedInitializePreset = true;

			var readList = this.ReadLineText();
			if (readList == null)
			{
				return;
			}

			foreach (var str in readList)
			{
				// Tags are tested in order, and "preset_info" must be tested before "preset"
				// because it also starts with "preset". Lines that match no tag, such as the
				// trailing empty line, are ignored.
				if (str.StartsWith("sort"))
				{
					this.ReadSort(str.Split(','));
				}
				else if (str.StartsWith("preset_info"))
				{
					this.ReadPresetInfo(str.Split(','));
				}
				else if (str.StartsWith("preset"))
				{
					this.ReadPreset(str.Split(','));
				}
				else if (str.StartsWith("sound"))
				{
					this.ReadSound(str.Split(','));
				}
				else if (str.StartsWith("pushnotify"))
				{
					this.ReadPushNotification(str.Split(','));
				}
				else if (str.StartsWith("lot"))
				{
					this.ReadLot(str.Split(','));
				}
			}

			//プリセットが最低限の個数以上あれば、全てロードされたとみなすので、初期化チェックを行わない
			if (PresetLowestCount <= presetList.Count)
			{
				isNeedInitializePreset = false;
			}

			// SE volume, BGM volume and mute are copied to SoundManager only when an instance
			// exists.
			var so = MonoInstance<SoundManager>.GetInstance();
			if (so != null)
			{
				so.SeVolumeRate = this.SEVolume;
				so.VolumeRate = this.BGMVolume;
				so.IsMute = this.IsMute;
			}
		}

		private void ReadSort(string[] words)
		{
			// Index 0 holds the tag. Read_ConfigInt keeps the current value for a missing, empty
			// or non-integer field, so a shorter line leaves the later sort fields at their
			// defaults.
			int readIndex = 1;
			this.equipWeaponSortType = this.Read_ConfigInt(this.equipWeaponSortType, words, readIndex++);
			this.warehouseSortType1 = this.Read_ConfigInt(this.warehouseSortType1, words, readIndex++);
			this.warehouseSortType2 = this.Read_ConfigInt(this.warehouseSortType2, words, readIndex++);
			this.synthesisBuildupSortType1 = this.Read_ConfigInt(this.synthesisBuildupSortType1, words, readIndex++);
			this.synthesisBuildupSortType2 = this.Read_ConfigInt(this.synthesisBuildupSortType2, words, readIndex++);
			this.synthesisPrefixSortType1 = this.Read_ConfigInt(this.synthesisPrefixSortType1, words, readIndex++);
			this.synthesisPrefixSortType2 = this.Read_ConfigInt(this.synthesisPrefixSortType2, words, readIndex++);
			this.synthesisCrystalSortType1 = this.Read_ConfigInt(this.synthesisCrystalSortType1, words, readIndex++);
			this.synthesisCrystalSortType2 = this.Read_ConfigInt(this.synthesisCrystalSortType2, words, readIndex++);
			this.equipArmorSortType = this.Read_ConfigInt(this.equipArmorSortType, words, readIndex++);
			this.equipEmptySortType = this.Read_ConfigInt(this.equipEmptySortType, words, readIndex++);
			this.synthesisEvolutionSortType1 = this.Read_ConfigInt(this.synthesisEvolutionSortType1, words, readIndex++);
			this.synthesisEvolutionSortType2 = this.Read_ConfigInt(this.synthesisEvolutionSortType2, words, readIndex++);
		}

		private void ReadPreset(string[] words)
		{
			// The list is cleared and rebuilt from the line, skipping the tag and empty words; for
			// example "preset,A,B," gives [A, B].
			this.presetList.Clear();
			int readIndex = 0;
			foreach (var word in words)
			{
				if (readIndex++ == 0)
				{
					continue;
				}

				if (string.IsNullOrEmpty(word))
				{
					continue;
				}

				this.presetList.Add(word);
			}
		}

		private void ReadPresetInfo(string[] words)
		{
			int readIndex = 1;

			// Reads words[1] with no length check, so the line must have at least one field after
			// the tag.
			this.isDefaultPreset = StringParseHelper.Read_intbool(words[readIndex++]);
		}

		private void ReadPresetContinuation(string[] words)
		{
			foreach (var word in words)
			{
				if (string.IsNullOrEmpty(word))
				{
					continue;
				}

				this.presetList.Add(word);
			}
		}

		/// <summary>
		/// For words ["sort","5",""], index 1 gives 5. Index 2 is empty and index 5 is out of
		/// range, so both return default_value, and a field like "x" also returns it after
		/// int.Parse throws.
		/// </summary>
		private int Read_ConfigInt(int default_value, string[] words, int index)
		{
			if (words.Length <= index)
			{
				return default_value;
			}

			var word = words[index];
			if (string.IsNullOrEmpty(word))
			{
				return default_value;
			}

			try
			{
				return int.Parse(word);
			}
			catch
			{
				return default_value;
			}
		}

		/// <summary>
		/// Adds names from the current list length up to PresetLowestCount. Slot i uses the
		/// category 69 entry with key 10000 + i when it exists; otherwise it uses the key 20000
		/// text, or "preset", followed by i. For example, with 28 names loaded, slots 28 and 29 are
		/// added, and a missing key 10028 gives the default text followed by "28".
		/// </summary>
		private void InitializePreset()
		{
			var categoryID = 69;
			var optionTable = StringTableHelper.GetCategoryList((uint)categoryID);
			string defaultPresetText;

			//「デフォルトプリセット」の文字列
			if (!optionTable.TryGetValue(StringTableHelper.GetKey((uint)categoryID, 20000), out defaultPresetText))
			{
				defaultPresetText = "preset";
			}

			//足りないプリセットを自動挿入
			for (int i = this.presetList.Count; i < PresetLowestCount; ++i)
			{
				string defaultTable;

				//デフォルトのプリセットのいずれかがあれば、それを採用。なければ nPreset.
				if (optionTable.TryGetValue(StringTableHelper.GetKey((uint)categoryID, (uint)(10000 + i)), out defaultTable))
				{
					this.presetList.Add(defaultTable);
				}
				else
				{
					this.presetList.Add(defaultPresetText + i);
				}
			}
		}

		/// <summary> プリセットテーブルに登録されている、デフォルトのプリセット名一覧を取得 </summary>
		/// <returns> キー：ID（KEY）、値：文言 </returns>
		public IEnumerable<KeyValuePair<uint, string>> GetDefaultPresetList()
		{
			var optionTable = StringTableHelper.GetCategoryList(69u);
			// Keeps the category 69 entries whose KeyToValue divided by 10000 equals 1, the same
			// band InitializePreset reads as 10000 + i.
			return optionTable.Where(arg => StringTableHelper.KeyToValue(arg.Key) / 10000 == 1);
		}

		private void ReadSound(string[] words)
		{
			// Indices 1 to 4 are read without bounds checks, so the line must have all four fields
			// WriteSound writes.
			int readIndex = 1;
			this.BGMVolume = StringParseHelper.Read_float(words[readIndex++]);
			this.SEVolume = StringParseHelper.Read_float(words[readIndex++]);
			this.IsMute = StringParseHelper.Read_intbool(words[readIndex++]);
			this.VoiceVolume = StringParseHelper.Read_float(words[readIndex++]);
		}

		private void ReadPushNotification(string[] words)
		{
			int readIndex = 1;
			isInitializedPushNotification = StringParseHelper.Read_intbool(words[readIndex++]);
			isEnablePushNotificationInvitePvP = StringParseHelper.Read_intbool(words[readIndex++]);
			// The first two flags are required. Each later flag is read only when present and
			// non-empty, and readIndex moves on only after a read, so an empty field leaves that
			// flag and every one after it at their current values.
			if (readIndex < words.Length && !string.IsNullOrEmpty(words[readIndex]))
			{
				isEnablePushNotificationGuildQuestFullChainBonus = StringParseHelper.Read_intbool(words[readIndex++]);
			}
			if (readIndex < words.Length && !string.IsNullOrEmpty(words[readIndex]))
			{
				isEnableLocalNotificationStartPvP = StringParseHelper.Read_intbool(words[readIndex++]);
			}
			if (readIndex < words.Length && !string.IsNullOrEmpty(words[readIndex]))
			{
				isEnableLocalNotificationStaminaFull = StringParseHelper.Read_intbool(words[readIndex++]);
			}
			if (readIndex < words.Length && !string.IsNullOrEmpty(words[readIndex]))
			{
				isEnablePushNotificationUnlockSharedMonster = StringParseHelper.Read_intbool(words[readIndex++]);
			}
		}

		private void ReadLot(string[] words)
		{
			int readIndex = 1;
			// Fields are read in WriteLot order: job, sub flag, then position.
			this.LotPremiumSelectJob = StringParseHelper.Read_int(words[readIndex++]);
			this.LotPremiumSelectSub = StringParseHelper.Read_intbool(words[readIndex++]);
			this.LotPremiumSelectPosition = StringParseHelper.Read_int(words[readIndex++]);
		}
	}
}
