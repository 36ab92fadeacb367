/*
 * Builds a node graph of the target character's job skill tree and keeps learn state and four
 * skill slots in step with learned skills and user info. The constructor subscribes to
 * LearntSkillModel and UserInfoModel changes. It then adds a BuildupSkillNode for each master
 * skill code whose Setup succeeds, merging repeated codes as extra learning terms, and links each
 * node's parents to their node objects. Any of those events, or Request, runs Refresh, which
 * rebuilds slots, levels, learnability and equip flags and then raises OnChangeAll. SetSkillSlot
 * edits slots locally, and SendSkillSlotUpdate sends them only when they differ from the
 * character's stored values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;

namespace Griffon.Models
{
	public class SkillTreeBuildModel : System.IDisposable, IModel
	{
		public SkillTreeBuildModel()
		{
			BuildupNodeDataList = new List<BuildupSkillNode>();
			// Four slots, matching CharacterInfo's SkillSlot1 to SkillSlot4; the loops below take
			// their bound from this array's length.
			SkillSlot = new BuildupSkillNode[4];

			// Dispose removes these three handlers; without it the shared models would keep this
			// instance alive and keep calling Refresh.
			LearntSkillModel.Myself.OnChange += OnLearningSkillAllUpdate;
			LearntSkillModel.Myself.OnChangeSkill += OnLearningSkillUpdate;

			var userINfo = UserInfoModel.Get ();
			userINfo.OnChange += OnUserInfoUpdate;

			var itemInventory = ItemInventoryModel.Get ();
			var plus_list = itemInventory.GetEquipedSkillPlusLevelPrefix ();

			var skill_tree_info = SkillTreeTarget;
			var list = SkillTreeNodeTableHelper.GetJobNodeList (skill_tree_info.JobType ());
			foreach (var node in list) {
				// Each table node gets the skill-level bonus from equipped items for its own
				// master skill code.
				AddNode (node, ItemInventoryModel.GetSkillPlusLevel (plus_list, (int)node.masterSkillCode));
			}

			// 親 -> 子　リンクをつなげる
			// 操作元のモデルで通す
			foreach (var data in BuildupNodeDataList) {
				// Linking runs only after every node is added, so a parent listed later in the
				// table is still found. A parent that cannot be found is logged and keeps a null
				// SkillNode, which UpdateNodeState treats as unmet.
				foreach (var parent in data.ParentCodeList) {
					var parent_data = FindNodeData (parent.MasterSkillCode);
					if (parent_data == null) {
						Logger.Error (string.Format ("SkillTree : parent unlinked : child : {0} -> parent : {1}", data.masterSkillCode, parent.MasterSkillCode));
						continue;
					}
					parent_data.AddChild (data);
					parent.SkillNode = parent_data;
				}
			}
		}

		public event Action<SkillTreeBuildModel> OnChangeAll;
		public event Action<BuildupSkillNode> OnChangeSkill;

		/// <summary>
		/// 自分自信を扱うプロパティ
		/// </summary>
		public	static	SkillTreeBuildModel		Myself
		{
			get
			{
				return Database.GetInstance().GetModel<SkillTreeBuildModel>("SkillTreeBuildModel");
			}
		}

		/// <summary>
		/// 読み込んでいる情報を削除する
		/// </summary>
		public	static	void		DeleteMyself()
		{
			Database.GetInstance().DeleteModel("SkillTreeBuildModel");
		}

		private List<BuildupSkillNode>  BuildupNodeDataList { get; set;}

		//スキルツリー切り替えを使った時に片方しか変化してくれなかった対策のため
		//特殊なターゲットがいるならばそいつを優先する
		private static
		CharacterInfo				extraTarget { get; set; }

		public static 
		CharacterInfo				SkillTreeTarget
		{
			get{
				// The static override wins over the user's selected character and is shared by all
				// instances; Dispose sets it back to null.
				if (extraTarget != null) {
					return extraTarget;
				}
				return UserInfoModel.Get ().GetSelectedCharacter ();
			}
			set{
				extraTarget = value;
			}
		}

		public BuildupSkillNode[]	SkillSlot		{ get ; private set ; }

		/// <summary>
		/// 破棄時に呼ばれる処理
		/// </summary>
		public void Dispose ()
		{
			extraTarget = null;
			UserInfoModel.Get ().OnChange -= OnUserInfoUpdate;
			LearntSkillModel.Myself.OnChangeSkill -= OnLearningSkillUpdate;
			LearntSkillModel.Myself.OnChange -= OnLearningSkillAllUpdate;
		}

		/// <summary>
		/// モデルの内容を変更した時に呼ぶ関数
		/// </summary>
		public void Refresh ()
		{
			//変更が通知されるときは、キャラの切り替えや装備の入れ替えがあった時なので、情報を更新する
			BuildupModel ();
			if(OnChangeAll != null){
				this.OnChangeAll (this);
			}
		}

		/// <summary>
		/// モデルの内容をセーブデータとして保存する時に呼ぶ関数
		/// </summary>
		public void Save ()
		{
			// 使わない
		}

		/// <summary>
		/// モデルの内容をクリアする時に呼ぶ関数
		/// </summary>
		public void Reset ()
		{
		}

		/// <summary>
		/// モデルの内容を更新する時に呼ぶ関数
		/// </summary>
		public void Request ()
		{			
			Refresh ();
		}

		private void OnLearningSkillAllUpdate(LearntSkillModel model)
		{
			Refresh ();
		}
		private void OnLearningSkillUpdate(LearntSkillModel.LearntSkill skill)
		{
			// Refresh runs first so the node passed to OnChangeSkill already carries the new
			// level; it is null when no node has that code.
			Refresh ();

			if (this.OnChangeSkill != null)
			{
				this.OnChangeSkill(FindNodeData (skill.masterSkillCode) );
			}
		}
		private void OnUserInfoUpdate( UserInfoModel model )
		{
			Refresh ();
		}


		/// <summary>
		/// ノードマスターコードから、ノードデータを探し出す
		/// </summary>
		/// <returns>ノードデータ、見つからなかったらnull</returns>
		/// <param name="masterCode">マスターコード</param>
		public BuildupSkillNode FindNodeData(uint masterCode)
		{
			// Code 0 stands for an empty slot, so the search is skipped.
			if (masterCode == 0)
			{
				return null;
			}
			// Linear search that returns the first node with the code.
			var find_result = BuildupNodeDataList.FirstOrDefault (data => {return data.masterSkillCode == masterCode;});

			return find_result;
		}

		/// <summary>
		/// ビルドアップのモデルに追加を行う
		/// </summary>
		/// <param name="skillNode">スキルツリーの情報</param>
		/// <param name="plusSkillLevel">修正値</param>
		private void AddNode(SkillTreeNode skillNode, int plusSkillLevel)
		{
			var node_data = FindNodeData (skillNode.masterSkillCode);
			// The first sight of a code creates a node, which is kept only if Setup returns true;
			// later rows with the same code add learning terms to that node instead.
			if (node_data == null) {
				node_data = new BuildupSkillNode ();
				if (node_data.Setup (skillNode, plusSkillLevel) == true) {
					BuildupNodeDataList.Add (node_data);
				}
				return;
			}
			node_data.AddLearningTerm (skillNode);
		}

		/// <summary>
		/// 習得済みのスキル情報から、現在のレベルをセットする
		/// </summary>
		/// <param name="LearntSkill">習得済みスキルのテーブル情報</param>
		private void SetNowLevel(LearntSkillModel.LearntSkill LearntSkill)
		{
			// Learned entries at level 0 are logged and not applied.
			if (LearntSkill.level == 0) {
				Logger.Error ("LerningSkill : level of zero : " + LearntSkill.masterSkillCode);
				return;
			}
			var node_data = FindNodeData (LearntSkill.masterSkillCode);
			if (node_data == null) {
				Logger.Error ("LerningSkill : skillNodedata not found : " + LearntSkill.masterSkillCode);
				return;
			}
			node_data.SetNowLevel (LearntSkill.level);

		}
			
		/// <summary>
		/// 引数のノードの習得状態を計算する
		/// </summary>
		/// <param name="nodeData">ノードモデル情報</param>
		/// <param name="referencedIds">循環してないか調べる用</param>
		private void UpdateNodeState(BuildupSkillNode nodeData, List<uint> referencedIds)
		{
			// Only nodes marked dirty are evaluated. referencedIds collects every code visited
			// during one BuildupModel pass, and a code met again is logged as circular and left as
			// it is.
			if (nodeData.IsDirty == false) {
				return;
			}
			var hit_node_data = referencedIds.FirstOrDefault (x => {return x == nodeData.masterSkillCode; });
			// FirstOrDefault yields 0 when the code is absent, so for any non-zero code this
			// equality is a membership test.
			if (hit_node_data == nodeData.masterSkillCode) {
				Logger.Error ("SkillTreeNodeTable : circular reference : " + nodeData.masterSkillCode);
				return;
			}
			referencedIds.Add (nodeData.masterSkillCode);

			var achieve_flag = true;
			// A node without parents stays learnable. A missing parent link makes it unlearnable
			// but the loop goes on to log the others. A dirty parent is evaluated first so its
			// state is current, and the first unmet parent term ends the loop.
			foreach (var it in nodeData.ParentCodeList) {
				if (it.SkillNode == null) {
					achieve_flag = false;
					Logger.Error ("SkillNode : Parent skill not found : " + it.MasterSkillCode);
					continue;
				}
				if (it.SkillNode.IsDirty) {
					UpdateNodeState (it.SkillNode, referencedIds);
				}
				var achieved = it.IsAchievedTerms ();
				if (achieved == false) {
					achieve_flag = false;
					break;
				}
			}

			nodeData.SetCanLearning (achieve_flag);
		}

		// スキルスロットの更新
		private void UpdateSkillSlot()
		{
			// 選択見させるが未設定のため、今回はここでスキルスロットを更新
			var ci = SkillTreeTarget;
			if (ci != null) {
				// If there is no target, the slots keep their previous contents.
				var Max = SkillSlot.Count ();
				uint[] slot_session_id_array = { ( uint )ci.SkillSlot1, ( uint )ci.SkillSlot2, ( uint )ci.SkillSlot3, ( uint )ci.SkillSlot4 };

				for (int i = 0; i < Max; i++) {
					if (slot_session_id_array [i] != 0) {
						// Slot values are stored as code * 100 + level (see SendSkillSlotUpdate),
						// so integer division by 100 gives the master code: 123405 becomes 1234.
						SkillSlot [i] = FindNodeData (slot_session_id_array [i] / 100);
					} else {
						SkillSlot [i] = null;
					}
				}
			}
		}

		private void BuildupModel ()
		{
			// スキルスロットの更新
			UpdateSkillSlot();

			// ★ダーティフラグは更新のたびに設定する 
			foreach (var it in BuildupNodeDataList) {
				// Every node is marked dirty on each rebuild so that UpdateNodeState recomputes
				// all of them.
				it.IsDirty = true;
			}

			// 習得済みスキル情報一覧を取得
			var learntSkillModel = LearntSkillModel.Myself;
			List <LearntSkillModel.LearntSkill> learntSkillsModel = learntSkillModel.GetSelectedCharacterSkill ();

			// 習得済みスキルに記載されているスキル情報を現在のレベルとして登録する
			foreach (var skill in learntSkillsModel) {
				SetNowLevel (skill);
			}

			var referencedIds = new List<uint> ();
			var Max = SkillSlot.Count ();
			var ci = SkillTreeTarget;
			// 末端(親がいない)ノードから順番に見ていくので、循環参照などが起きないはず（テーブル側で整合性を保障）
			uint[] slot_id = { ( uint )ci.SkillSlot1 / 100 , ( uint )ci.SkillSlot2 / 100 , ( uint )ci.SkillSlot3 / 100 , ( uint )ci.SkillSlot4 / 100  };
			foreach (var model in BuildupNodeDataList) {
				UpdateNodeState (model, referencedIds);
				model.SetupExSkill ();
				// IsEquip is cleared first. A node whose code matches a slot then gets IsEquip and
				// that slot's index, and the first matching slot wins.
				model.IsEquip = false;			// リスト上での外し切れていない場合があるため、ここで未セットにする
				for (int i = 0; i < Max; i++) {
					if (slot_id[ i ] == model.masterSkillCode ) {
						model.IsEquip = true;
						model.SkillSlot = i;
						break;
					}
				}
			}
		}

		/// <summary>
		/// rootとなるノードを探す
		/// </summary>
		/// <param name="ancestry">祖先の種類</param>
		/// <returns>rootとなるスキルノードモデル</returns>
		public BuildupSkillNode GetRootSkill(SkillTreeNode.AncestryType ancestry)
		{
			foreach (var model in BuildupNodeDataList) {
				// Returns the first node in table order that has this ancestry and no parents, or
				// null if there is none.
				if ((model.Ancestry != ancestry)||(model.ParentCodeList.Count > 0) ){
					continue;
				}
				return model;
			}
			return null;
		}

		/// <summary>
		/// スキルをスキルスロットにセットする
		/// 置き換え時は置いてる場所を空にする処理あり
		/// </summary>
		/// <param name="index">配置する場所</param>
		/// <param name="node">スキルノード情報</param>
		public void SetSkillSlot(int index, BuildupSkillNode node)
		{
			var Max = SkillSlot.Count ();
			// Clears any other slot that holds the same skill, so a skill sits in at most one
			// slot. Whatever was at index is overwritten, and an index outside 0 to 3 throws.
			for (int i = 0; i < Max; i++) {
				if (SkillSlot [i] == null) {
					continue;
				}
				if (SkillSlot [i].masterSkillCode == node.masterSkillCode) {
					SkillSlot [i] = null;
				}
			}
			SkillSlot[index] = node;
		}

		/// <summary>
		/// サーバにスロットのセット状態から新規で一括送信する
		/// </summary>
		public void SendSkillSlotUpdate(Action OnComplete)
		{
			var Max = SkillSlot.Count ();
			int?[] AfterSlotId = new int?[Max];
			for (int i = 0; i < Max; i++) {
				if (SkillSlot [i] != null) {
					// Encodes code * 100 + level: code 1234 at level 5 gives 123405. An empty slot
					// sends null.
					AfterSlotId [i] = ( int )(( ulong )SkillSlot [i].masterSkillCode * 100 + ( ulong )SkillSlot[i].Level);
				} else {
					AfterSlotId [i] = null;
				}
			}

			// 現在の値と送信する値のチェック
			var skillTree = SkillTreeTarget;
			if (skillTree != null) {
				bool needUpdateCharacterInfo = false;
				// Stored zeros become null so that empty slots compare equal to null entries,
				// because two nulls are equal for int?.
				int? [] BeforeSlotId = { skillTree.SkillSlot1 == 0 ? null : (int?) skillTree.SkillSlot1,
										 skillTree.SkillSlot2 == 0 ? null : (int?) skillTree.SkillSlot2,
										 skillTree.SkillSlot3 == 0 ? null : (int?) skillTree.SkillSlot3,
										 skillTree.SkillSlot4 == 0 ? null : (int?) skillTree.SkillSlot4 };
				for (int i = 0; i < Max; i++) {
					if (BeforeSlotId [i] != AfterSlotId [i]) {
						needUpdateCharacterInfo = true;
						break;
					}
				}
				// With no difference the callback runs at once and nothing is sent. When there is
				// no target, the update is always sent.
				if (needUpdateCharacterInfo == false) {
					if (OnComplete != null) {
						OnComplete ();
					}
					return;
				}
			}

			UserInfoModel.RequestAllSkillSlotChange (AfterSlotId, OnComplete);
		}

		/// <summary>
		/// スキルスロットにセットされている状態を確認する
		/// </summary>
		/// <returns><c>true</c>, if skill slot is full set, <c>false</c> otherwise.</returns>
		public bool isFullSetSkillSlot()
		{
			// Returns false at the first empty slot.
			foreach (var slot in SkillSlot) {
				if (slot == null) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// ノードが表示中状態かどうかのフラグを全てオフにする
		/// </summary>
		public void	ResetAllNodeNowViewingStatus()
		{
			// Null entries are skipped.
			for (var i = 0; i < BuildupNodeDataList.Count; i++) {
				var node = BuildupNodeDataList [i];
				if (node == null) {
					continue;
				}
				node.IsNowViewing = false;
			}
		}
	}
}
