/*
 * Keeps inactive GameObjects for reuse, one pool per uint id, parented under a persistent root
 * object. InitializeManager must run before any other call, since it creates the dictionary and
 * the root. TryRecycle deactivates and stores an object if the total across pools allows it, Spawn
 * hands back the most recently stored one, and OnUpdate removes entries that have waited longer
 * than the timeout. FinalizeManager destroys every pooled object and the root.
 */
using UnityEngine;
using Game.Manager;
using System;
using System.Linq;
using System.Collections.Generic;

public sealed class ObjectPoolManager : ManagerBase<ObjectPoolManager>
{
    private const uint MAX_POOLED_OBJECTS = 10;                     // プールできる合計オブジェクト数の上限
    private const uint POOLED_OBJECT_TIMEOUT = 60;                  // プール中に放置がタイムアウトとなる秒数(超過したら削除する)

    private Dictionary<uint, ObjectPool> m_objectPoolDic = null;   // オブジェクトID別のプール
    private Transform m_poolTransformRoot = null;                   // オブジェクトのプールのルート(親)

    public void InitializeManager()
    {
        m_objectPoolDic = new Dictionary<uint, ObjectPool>();
        GameObject go = new GameObject();
        go.name = "ObjectPoolManager";
        // DontDestroyOnLoad keeps the root, and so every pooled child, alive across scene loads.
        UnityEngine.Object.DontDestroyOnLoad(go);
        m_poolTransformRoot = go.transform;
    }

    public void FinalizeManager()
    {
        // 保持しているオブジェクトを全て破棄
        var objIter = m_objectPoolDic.GetEnumerator();
        while (objIter.MoveNext())
        {
            objIter.Current.Value.Destroy();
        }
        m_objectPoolDic.Clear();

        if (null != m_poolTransformRoot && null != m_poolTransformRoot.gameObject)
        {
            UnityEngine.Object.Destroy(m_poolTransformRoot.gameObject);
        }
    }

    // プールを作る
    public void CreatePool(uint id, GameObject obj)
    {
        // Calling again with an existing id leaves that pool and its contents untouched.
        if (m_objectPoolDic.ContainsKey(id) == false)
        {
            m_objectPoolDic.Add(id, new ObjectPool());
        }
    }

    // プールが作られているかを取得
    public bool IsPoolCreated(uint id)
    {
        return m_objectPoolDic.ContainsKey(id);
    }

    // プールを取り出し配置する
    public GameObject Spawn(uint id, Vector3 position, Quaternion rotation)
    {
        // The dictionary indexer throws KeyNotFoundException for an id with no pool, so CreatePool
        // must come first; an empty pool returns null rather than a new object.
        ObjectPool pool = m_objectPoolDic[id];
        if (pool.Count() <= 0)
        {
            return null;
        }

        GameObject obj = pool.Pop();

        Transform objTransform = obj.transform;
        // Detaching before setting localPosition and localRotation makes them world values.
        objTransform.parent = null;
        objTransform.localPosition = position;
        objTransform.localRotation = rotation;

        obj.SetActive(true);

        return obj;
    }

    // デフォルトの位置、回転で取り出し配置する
    public GameObject Spawn(uint id)
    {
        return Spawn(id, Vector3.zero, Quaternion.identity);
    }

    // オブジェクトを回収してみる
    public bool TryRecycle(uint id, GameObject obj)
    {
        // 回収をする前に回収可能な数を確認
        if (CanRecycle() == false)
        {
            // 回収できない
            return false;
        }

        // As in Spawn, an id without a created pool throws here.
        ObjectPool pool = m_objectPoolDic[id];
        pool.Push(obj);
        // Reparenting under the root keeps the pooled object alive across scene loads.
        obj.transform.parent = m_poolTransformRoot;
        obj.SetActive(false);

        return true;
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void OnUpdate()
    {
        // 全オブジェクトを確認してタイムアウトとなっているオブジェクトは破棄するように
        var objIter = m_objectPoolDic.GetEnumerator();
        while (objIter.MoveNext())
        {
            objIter.Current.Value.DestroyTimeoutObjects();
        }
    }

    // プール数の合計を数えて回収可能ならtrue
    private bool CanRecycle()
    {
        // Sums Count over all pools, stopping early once the running total passes
        // MAX_POOLED_OBJECTS, since further pools cannot change the answer.
        uint pooledTotalObjNum = 0;
        var objIter = m_objectPoolDic.GetEnumerator();
        while (objIter.MoveNext() && pooledTotalObjNum <= MAX_POOLED_OBJECTS)
        {
            pooledTotalObjNum += objIter.Current.Value.Count();
        }

        return (pooledTotalObjNum <= MAX_POOLED_OBJECTS);
    }

    // プールするオブジェクトのデータ構造
    struct ObjectPoolData
    {
        public GameObject gameObject;   // プールしているオブジェクト
        public float pooledTime;        // 格納した時間

        // コンストラクタ
        public ObjectPoolData(GameObject _gameObject, float _pooledTime)
        {
            gameObject = _gameObject;
            pooledTime = _pooledTime;
        }
    }

    // オブジェクトプール クラス
    class ObjectPool
    {
        /// <summary>
        /// Ordered by pooledTime: Push appends at the end with Time.time and Pop removes from the
        /// end, so the first node is always the oldest.
        /// </summary>
        private LinkedList<ObjectPoolData> m_list = null;  // 連結リスト

        public ObjectPool()
        {
            m_list = new LinkedList<ObjectPoolData>();
        }

        // 数を数える
        public uint Count()
        {
            return (uint)m_list.Count;
        }

        // オブジェクトを取る
        public GameObject Pop()
        {
            LinkedListNode<ObjectPoolData> node = m_list.Last;

            if(node == null)
            {
                return null;
            }

            m_list.RemoveLast();

            return node.Value.gameObject;
        }

        // オブジェクトを入れる
        public void Push(GameObject obj)
        {
            m_list.AddLast(new ObjectPoolData(obj, Time.time));
        }

        // 保持している全オブジェクトを破棄するメソッド
        public void Destroy()
        {
            var objIter = m_list.GetEnumerator();            
            while (objIter.MoveNext())
            {
                UnityEngine.Object.Destroy(objIter.Current.gameObject);
            }

            m_list.Clear();
        }

        // オブジェクトのタイムアウトを確認して、タイムアウトしているオブジェクトは破棄するメソッド
        public void DestroyTimeoutObjects()
        {
            float currentTime = Time.time;
            bool isContinue = true;

            LinkedListNode<ObjectPoolData> node = m_list.First;

            // 先頭から破棄判定する
            // 探索を終了したら次の探索を行わない必要があるので、isContinueで制御する
            while (node != null && isContinue)
            {
                ObjectPoolData data = node.Value;

                // アクティブのままになって回収されていなければログを吐いて削除
                if (data.gameObject != null && data.gameObject.activeSelf == true)
                {
                    Logger.Warning("ObjectPoolManager DestroyTimeoutObjects : delete for active : " + data.gameObject.name);

                    m_list.RemoveFirst();
                    node = m_list.First;

                    isContinue = false;
                    continue;
                }
                
                // タイムアウトしていたら破棄
                if (data.pooledTime + POOLED_OBJECT_TIMEOUT < currentTime)
                {
                    UnityEngine.Object.Destroy(data.gameObject);
                    
                    m_list.RemoveFirst();
                    node = m_list.First;
                }
                // プールして時間が出ていない場合は、時系列的にそれ以降放置されているオブジェクトもタイムアウトになっていないので処理から抜ける
                else
                {
                    isContinue = false;
                }
            }
        }
    }

}
