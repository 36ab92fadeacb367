/*
 * Level-up window of the quest result: Setup compares the stats of the level before and after and
 * sums the skill points gained, and Open plays the level-up effect before showing the contents.
 * Open keeps the children hidden until _HelperOpen activates them, unlocks the close button and
 * broadcasts PreOpenLeveiupItem so each stat row can show its up icon. Closing first runs the
 * skill-get effect and one description window per queued skill, if any, then closes. The
 * touch-skip helpers register a hidden skip handler and wait until it fires once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon.Models;
using GriffonData;

public class UIBtlQuestResultLevelup : WindowBase
{
        /// <summary>
        /// Effect IDs set in the inspector and passed to the effect root when the window opens and
        /// when skills are shown.
        /// </summary>
        [SerializeField] private int levelupEffectID;
        [SerializeField] private int skillGetEffectID;

        [SerializeField]
        private UIBtlQuestResultLevelupItem Level;

        [SerializeField]
        private UICountAnimationNumber SkillPoint;

        [SerializeField]
        private UIBtlQuestResultLevelupItem HP;

        [SerializeField]
        private UIBtlQuestResultLevelupItem Power;

        [SerializeField]
        private UIBtlQuestResultLevelupItem MPower;

        [SerializeField]
        private UIBtlQuestResultLevelupItem Def;

        [SerializeField]
        private UIBtlQuestResultLevelupItem MDef;

        [SerializeField]
        private UIBtlQuestResultLevelupItem Dex;

        [SerializeField]
        private UIBtlQuestResultLevelupItem Agi;

        [SerializeField]
        private GameButton CloseButton;

        /// <summary>
        /// Skill IDs that OnClose shows one description window each for; Setup clears it.
        /// </summary>
        private List<System.UInt32>  learningSkillList = new List<System.UInt32>();

        private bool isRequestSkip;
        /// <summary>
        /// Found in Awake so it is ready before the coroutine started by Open creates the effect.
        /// </summary>
        private EffectRootController effectRoot;

        #region -| Mono Events |-

        private void Awake() {
                this.effectRoot = EffectRootController.FindEffectRoot();
        }

        #endregion
    

        public void Setup(uint BeforeLevel, uint AfterLevel)
        {
            QuestResultModel model = QuestResultModel.Myself;

            // スキルポイント
            uint sumSkillPoint = 0;
            learningSkillList.Clear();
            // Sums the skill points of every level gained, excluding the starting level: from 5 to
            // 7 it adds levels 6 and 7. A level missing from the list ends the sum early.
            for (uint lv = BeforeLevel + 1; lv <= AfterLevel; lv++) {
                QuestResultModel.Levelup nextData = model.LevelupInfoList.FirstOrDefault(x => x.LevelupInfo.level == lv);
                if (nextData == null) {
                    break;
                }

                sumSkillPoint += (uint)nextData.LevelupInfo.skillPoint;
            }

            // Stat rows take the before and after level rows directly; HP is narrowed to short,
            // like the level.
            Level.Setup((short)BeforeLevel, (short)AfterLevel);
            QuestResultModel.Levelup beforeLevelData = model.LevelupInfoList.FirstOrDefault(x => x.LevelupInfo.level == BeforeLevel);
            QuestResultModel.Levelup nextLevelData = model.LevelupInfoList.FirstOrDefault(x => x.LevelupInfo.level == AfterLevel);

            Power.Setup(beforeLevelData.LevelupInfo.strength, nextLevelData.LevelupInfo.strength);
            MPower.Setup(beforeLevelData.LevelupInfo.magicAttack, nextLevelData.LevelupInfo.magicAttack);
            Def.Setup(beforeLevelData.LevelupInfo.vitality, nextLevelData.LevelupInfo.vitality);
            MDef.Setup(beforeLevelData.LevelupInfo.magicDefense, nextLevelData.LevelupInfo.magicDefense);
            Dex.Setup(beforeLevelData.LevelupInfo.dexterity, nextLevelData.LevelupInfo.dexterity);
            Agi.Setup(beforeLevelData.LevelupInfo.agility, nextLevelData.LevelupInfo.agility);
            HP.Setup((short)beforeLevelData.LevelupInfo.maxHp, (short)nextLevelData.LevelupInfo.maxHp);

            SkillPoint.SetNumber((int)sumSkillPoint);
        }

        public override void Open()
        {
            this.gameObject.SetActive(true);
            // Object on, children off, so nothing shows until the effect has been started and
            // _HelperOpen turns the children back on.
            this.gameObject.SetActiveForChildren(false);

            StartCoroutine(this.ResultUIRendition());
        }

        private void _HelperOpen() 
        {
            base.Open();
            this.gameObject.SetActiveForChildren(true);
            this.CloseButton.SetButtonLock(false);

            int childCount = this.gameObject.transform.childCount;
            for (int i = 0; i < childCount; i++) {
                Transform childTransform = this.gameObject.transform.GetChild(i);
                if (childTransform == null) {
                    continue;
                }
                // BroadcastMessage reaches only active objects, so it is sent after the children
                // are activated; stat rows answer by switching their up icon.
                childTransform.BroadcastMessage("PreOpenLeveiupItem");
            }
        }

        IEnumerator ResultUIRendition()
        {
                this.effectRoot.CreateEffect(this.levelupEffectID, false, new Vector3(0f, 0f, 0f), null);
                this._HelperOpen();

                yield break;
        }
   
        /// <summary>
        /// 演出をスキップする
        /// </summary>
        private void OnClose()
        {
            // With skills queued the button is locked so the skill sequence cannot be started
            // twice; Skilllearning closes the window at its end.
            if (learningSkillList.Count != 0) {
                    StartCoroutine(this.Skilllearning());
                    this.CloseButton.SetButtonLock(true);
            } else {
                    this.Close();
            }
        }

        public override void Close()
        {
                // Any open skill description is closed along with this window.
                DescriptionDisplay.CloseWindow();
                base.Close();
        }

        /// <summary>
        /// スキル取得演出
        /// </summary>
        private IEnumerator Skilllearning()
        {
                // The skill-get effect finishes before descriptions appear, and each description
                // must close before the next one opens.
                yield return this.StartCoroutine(this.effectRoot.CreateAndPlayEndEffect(this.skillGetEffectID));

                foreach (uint skillID in learningSkillList) {
                        DescriptionDisplay.OpenWindow(new int[] { (int)skillID });
                        while (DescriptionDisplay.IsActive()) {
                                yield return 0;
                        }
                }

                Close();
        }

        /// <summary>
        /// スキップ呼び出し受付開始
        /// </summary>
        private void EnableTouchToSkip()
        {
                isRequestSkip = false;
                UIBtlResultTouch.HiddenEnableResultSkip(OnTouchToSkip);
        }

        private IEnumerator WaitingTachToSkip()
        {
                this.EnableTouchToSkip();

                while (!isRequestSkip) {
                        yield return null;
                }
                
                yield break;
        }

        private void OnTouchToSkip()
        {
                // The handler removes itself so only the first touch counts.
                UIBtlResultTouch.DisableResultSkip(this.OnTouchToSkip);
                isRequestSkip = true;
    }
}
