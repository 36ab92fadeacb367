/*
 * Static helpers for Unity objects. They add a component only when it is missing and show or hide
 * characters by scale. They parent objects with a transform reset and layer copy, remove or pick
 * dictionary entries, and keep per-equipment-position visibility as bits, bit n for position n.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Griffon
{
    public static class Utility
    {
        // 装備表示/非表示用.
        public const uint ShowAllEquipment = 0xffu;     // 全て表示する.
        public const uint ShowNoEquipment = 0x00u;      // 全て表示しない.

        /// <summary>
        /// Returns null for a null object and reuses an existing component, so at most one T is
        /// added.
        /// </summary>
        public static T AddSingleComponent<T>(GameObject obj) where T : Component
        {
            if (null == obj)
            {
                return null;
            }
            T component = obj.GetComponent<T>();
            if (null != component)
            {
                return component;
            }
            return obj.AddComponent<T>();
        }

        // 表示します.
        public static void AppearCharachter(GameObject character, bool isAppear)
        {
            if (null == character)
            {
                return;
            }
            if (isAppear)
            {
                // Hiding uses a zero scale rather than deactivation, so the object stays active
                // and keeps running.
                character.transform.localScale = Vector3.one;
            }
            else
            {
                character.transform.localScale = Vector3.zero;
            }
        }

        // 表示しているか？
        public static bool IsVisibleCharachter(GameObject character)
        {
            if (!character.IsActiveInHierarchy())
            {
                return false;
            }
            float length = character.transform.localScale.sqrMagnitude;
            // Counts a near-zero scale as hidden, matching the zero scale set by AppearCharachter.
            if (length > 1e-05f)
            {
                return true;
            }
            return false;
        }

		public static string GetURLScheme()
		{
			return PlayerPrefs.GetString("URLScheme");
		}

        // プラットフォーム別の処理 ( クリップボードにコピー )
        public static void CopyToClipboard(string str)
        {
            PluginUtilities.GetInstance().CopyToClipboard(str);
        }

        // プラットフォーム別の処理 ( SMSアプリを起動 )
        public static void PluginSendSMS(string message, string errorMessage)
        {
            PluginUtilities.GetInstance().PluginSendSMS(message, errorMessage);
        }

        // 子ノードを検索
        public static GameObject FindChild(GameObject parentObj, string childName)
        {
            Transform childTransform = parentObj.transform.FindChild(childName);
            GameObject childObj = (null != childTransform) ? childTransform.gameObject : null;
            return childObj;
        }

        public static uint RemoveDictionaryItem<T, U>(Dictionary<T, U> dic, List<T> bufferList, System.Func<U, bool> condFunc)
        {
            // Keys are gathered first and removed afterwards, because a Dictionary cannot be
            // changed while it is being enumerated; the caller's buffer is reused and cleared each
            // call.
            bufferList.Clear();

            var dicIt = dic.GetEnumerator();
            while (dicIt.MoveNext())
            {
                var now = dicIt.Current;
                if (condFunc(now.Value))
                {
                    bufferList.Add(now.Key);
                }
            }

            int count = bufferList.Count;
            for (int i=0; i<count; ++i)
            {
                dic.Remove(bufferList[i]);
            }
            // Returns the number of removed entries.
            return (uint)count;
        }

        public static KeyValuePair<T, U> GetRandomDictionaryItem<T, U>(Dictionary<T, U> dic)
        {
            // Unity's integer Random.Range excludes the maximum, so rndTarget is 0 to Count-1. The
            // loop moves rndTarget+1 times: with 3 entries and rndTarget 2, it stops on the third
            // entry.
            int rndTarget = Random.Range(0, dic.Count);
            var it = dic.GetEnumerator();
            for (int i=0; i<=rndTarget; ++i) it.MoveNext();

            return it.Current;
        }

        public static void LinkObject(GameObject parent, GameObject child)
        {
            LinkObject(parent.transform, child.transform);
        }
        public static void LinkObject(Transform parentTransform, Transform childTransform)
        {
            // Link.
            childTransform.parent = parentTransform;

            // Position & Scale & Rotation.
            childTransform.localPosition = Vector3.zero;
            // Together with the position and rotation resets, this places the child exactly at the
            // parent's origin, whatever its old transform was.
            childTransform.localScale = Vector3.one;
            childTransform.localRotation = Quaternion.identity;
        }
        public static void LinkObjectAndLayer(GameObject parent, GameObject child)
        {
            // Layer を再設定.
            Transform[] childTransforms = child.GetComponentsInChildren<Transform>();
            for (int i = 0; i < childTransforms.Length; ++i)
            {
                // Every transform in the child's subtree gets the parent's layer before linking.
                childTransforms[i].gameObject.layer = parent.layer;
            }

            child.layer = parent.layer;

            // Link.
            LinkObject(parent, child);
        }

        // 装備表示フラグを直接操作
        public static uint SetFlags(uint nowFlags, uint addFlags, uint mask)
        {
            // Only bits inside mask are taken from addFlags. For now 1010, add 0101 and mask 0011,
            // the result is 1000 | 0001 = 1001.
            addFlags &= mask;
            nowFlags &= ~mask;
            return (nowFlags | addFlags);
        }

        // equippedPositionの表示有効フラグ取得.
        public static bool IsShowEquippedPosition(uint flags, Solleren.Griffon.Network.EQUIPPED_POSITION pos)
        {
            // Tests bit number pos: position 3 checks 0x8.
            return (0 == ((uint)(1 << ((int)pos)) & flags)) ? false : true;
        }

        // equippedPosition表示設定.
        public static uint SetShowEquipmentFlags(uint flags, Solleren.Griffon.Network.EQUIPPED_POSITION pos, bool enable)
        {
            uint targetFlag = (uint)(1 << (int)(pos));
            // Enabling sets that single bit and disabling clears it, leaving all other bits
            // unchanged.
            return SetFlags(flags, (enable ? (uint)(0xffffffffu) : (uint)(0x00000000u)), targetFlag);
        }
    }
}
