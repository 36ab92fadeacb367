/*
 * Runs a group of sensors over every character and keeps the characters that all sensors accept.
 * Search resets each sensor, then walks the character manager's list in key order, adding each
 * non-null character for which no sensor returns false; with no sensors, every character is kept.
 * AISensorComponent holds several stores and runs Search on each in the order they were added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.Manager;


public class SensedObjectStore {
    private List<AISensorBase> sensorList = new List<AISensorBase>();
    private List<BattleData> sensedList = new List<BattleData>();
    /// <summary>
    /// Returns the live list, which the next Search rebuilds and Clear empties.
    /// </summary>
    public List<BattleData> GetSensedList() { return sensedList; }

    public void AddSensor(AISensorBase Sensor)
    {
        sensorList.Add(Sensor);
    }

    public void Clear()
    {
        sensedList.Clear();
    }

    public void Search()
    {
        sensedList.Clear();
        foreach (AISensorBase sensor in sensorList)
        {
            // Must come first: the box sensor builds its rectangle here from the owner's current
            // facing.
            sensor.OnReset();
        }

        //全データを索敵対象指定距離探索
        SortedList<uint, BattleData> charaList = CharaManager.GetInstance().CharacterList;
        foreach (KeyValuePair<uint, BattleData> data in charaList)
        {
            if (data.Value == null) continue;

            //索敵を順番に実行し、一つでもFALSEが返ってきたら破棄、配列に格納
            bool isSensed = true;
            foreach(AISensorBase sensor in sensorList)
            {
                if (sensor.IsTargetObject(data.Value) == false)
                {
                    isSensed = false;
                    break;
                }
            }
            if (isSensed)
            {
                sensedList.Add(data.Value);
            }
        }
    }
    
}



/// <summary>
/// 索敵コンポーネントクラス
/// </summary>
public class AISensorComponent : MonoBehaviour
{
    List<SensedObjectStore> senserStoreList = new List<SensedObjectStore>();
    public void AddSensorStore(SensedObjectStore store)
    {
        senserStoreList.Add(store);
    }
    public void UpdateSensorStore()
    {
        foreach (SensedObjectStore store in senserStoreList)
        {
            store.Search();
        }
    }	
}
