/*
 * Records which object each targeting object is aimed at, fed by the server's object-target
 * broadcast, and mirrors this as a target line drawn from the targeting character. The constructor
 * subscribes the broadcast handler and Dispose removes it, so the model keeps receiving until it
 * is disposed. For each broadcast entry, the list is updated first and then NotifyTarget aims or
 * clears the line on the targeting character. Listeners are told once per non-empty batch.
 */
using UnityEngine;
using Game.Manager;
using System;
using System.Collections.Generic;
using Griffon.mission_protocol;

namespace Griffon.Models
{
    public class ObjectTargetModel : IDisposable, IModel
    {
        /// <summary>
        /// One targeting relation. The list holds at most one entry per from, because
        /// UpdateObjectTarget reuses an existing entry.
        /// </summary>
        public class ObjectTargetInfo
        {
            public uint from;	//ターゲットを指定したオブジェクトID
            public uint to;		//ターゲットされたオブジェクトID 0:ターゲットなし
            public uint flag;
        }

        public event Action<ObjectTargetModel> OnChange;
        private List<ObjectTargetInfo> targetList = new List<ObjectTargetInfo>();

        public static string ModelName
        {
            get { return typeof(ObjectTargetModel).Name; }
        }

        public static ObjectTargetModel Myself
        {
            get { return Database.GetInstance().GetModel<ObjectTargetModel>(ModelName); }
        }

        public ObjectTargetModel()
        {
            var receiver = NetworkManager.GetInstance().GetReceiver();
            if (receiver != null)
            {
                receiver.broadcast_objecttargets_notify += OnRecvBroadcastObjectTargetsNotify;
            }
        }

        public void Dispose()
        {
            var receiver = NetworkManager.GetInstance().GetReceiver();
            if (receiver != null)
            {
                receiver.broadcast_objecttargets_notify -= OnRecvBroadcastObjectTargetsNotify;
            }
        }

        public void Refresh()
        {
            if (this.OnChange != null)
            {
                this.OnChange(this);
            }
        }

        public void Save()
        {
        }

        public void Reset()
        {
            targetList.Clear();
        }
        ///<summary>
        ///ターゲット情報クリア
        ///</summary>
        public void Clear()
        {
            targetList.Clear();
        }

        /// <summary>
        /// Returns the entry whose from is the given object ID, or null when that object targets
        /// nothing.
        /// </summary>
        public ObjectTargetInfo GetObjectTarget(uint objectId)
        {
            return targetList.Find(
                delegate(ObjectTargetInfo obj)
                {
                    return obj.from == objectId;
                }
                );
        }

        /// <summary>
        /// A nonzero to adds or overwrites the entry for from and returns it. A to of 0 removes
        /// every entry for from and returns null. For example, from 7 to 12 followed by from 7 to 0
        /// leaves no entry for 7.
        /// </summary>
        private ObjectTargetInfo UpdateObjectTarget(objecttarget_struct target)
        {
            if (target.to != 0)
            {
                var info = targetList.Find(obj => obj.from == target.from);
                if (info == null)
                {
                    info = new ObjectTargetInfo();
                    targetList.Add(info);
                }
                info.from = target.from;
                info.to = target.to;
                info.flag = target.flag;
                return info;
            }
            else
            {
                targetList.RemoveAll(obj => obj.from == target.from);
                return null;
            }
        }

        private void OnRecvBroadcastObjectTargetsNotify(objecttarget_struct[] targets)
        {
            Logger.Debug(" <= broadcast_objecttargets_notify");

            foreach (var target in targets)
            {
                var fromInfo = UpdateObjectTarget(target);

                var fromBattleData = CharaManager.GetInstance().GetCharacterData(target.from);

                NotifyTarget(fromBattleData, fromInfo);
            }

            // An empty batch changes nothing, so listeners are not called.
            if (targets.Length > 0)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Null info or a target of 0 only clears the line, and only when the component is already
        /// present. Otherwise the component is obtained through Utility.AddSingleComponent and
        /// aimed at the target's game object, or at null when the target character is not found.
        /// </summary>
        public static void NotifyTarget(BattleData battleData, ObjectTargetInfo info)
        {
            if (battleData == null)
            {
                return;
            }
            if (info == null || info.to == 0)
            {
                var lr = battleData.gameObject.GetComponent<TargetLineRenderer>();
                if (lr != null)
                {
                    lr.TargetObject = null;
                }
            }
            else
            {
                //ターゲットマーカー情報
                var lr = Utility.AddSingleComponent<TargetLineRenderer>(battleData.gameObject);
                if( lr != null )
                {
                    var targetBattleData = CharaManager.GetInstance().GetCharacterData(info.to);
                    lr.TargetObject = (targetBattleData != null) ? targetBattleData.gameObject : null;
                    // The sound plays only when the targeted object is the player's own.
                    if (CharaManager.IsSelfObjectID(info.to))
                    {
                        SoundManager.OneShotSE(100040, 1.5f, "ObjectTarget");
                    }
                }
            }


        }

    }
}
