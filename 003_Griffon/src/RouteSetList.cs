/*
 * Loads route point files from paths built from model or stage numbers and serves them, keyed by
 * route number, to the route controllers. LoadRouteData reads a settings file and one file per
 * route for a model, measuring each route's length. LoadCreepRouteData reads a single stage route
 * into key 0. GetRouteSet turns a settings entry into a list of RouteData objects built from the
 * loaded routes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class RouteSetList
{
#region member variable

    [SerializeField]
    private RouteSetting setting = null;
    [SerializeField]
    public Dictionary<int, MasterRouteData> routeList = new Dictionary<int, MasterRouteData>();

    #endregion

    #region Method

    public RouteSetList()
    {
        //none
    }

    public bool LoadRouteData(int type, int category ,int variation)
    {
        setting = new RouteSetting();

        //パス作成
        var path = string.Format("AI/Route/MOB_{0:d3}_{1:d4}{2:d2}/", type, category, variation);
        // Example: type 5, category 12 and variation 3 give
        // AI/Route/MOB_005_001203/ROUTE_005_001203, and the route files add _00, _01 and so on.
        var setPath = path + string.Format("ROUTE_{0:d3}_{1:d4}{2:d2}", type, category, variation);

        //設定データ読み込み
        setting.Load(setPath);

        //ルート読み込み
        var routePath = path + string.Format("ROUTE_{0:d3}_{1:d4}{2:d2}", type, category, variation);
        for (uint i = 0; i < setting.routeCount; ++i)
        {
            //ルートデータ作成
            var master = new MasterRouteData(i);
            var fileName = routePath + string.Format("_{0:d2}", i);
            //読み込み
            master.Load(fileName);
            //距離計測
            master.MeasureTotalExtension();
            //格納
            routeList.Add((int)i, master);
        }

        return true;
    }

    public bool LoadCreepRouteData(uint stageModelNo, int routeNo, bool isReverse)
    {
        setting = new RouteSetting();

        //パス作成
        var path = string.Format("AI/Route/Creep/{0:d}/", stageModelNo);
        var setPath = path + string.Format("ROUTE_{0:d}", stageModelNo);
        //設定データ読み込み
        setting.Load(setPath);
        //ルート読み込み
        var routePath = path + string.Format("ROUTE_{0:d}", stageModelNo);
        {
            //ルートデータ作成
            var master = new MasterRouteData(0);
            // routeNo picks the file, but the route is always stored at key 0, and its length is
            // not measured here.
            var fileName = routePath + string.Format("_{0:d2}", routeNo);
            //読み込み
            master.Load(fileName);
            //格納
            routeList.Add(0, master);

            if(isReverse) {
                // Reverses the loaded list in place, so index 0 becomes the original last point.
                routeList[0].Points.Reverse();
            }
        }

        return true;
    }

    public List<RouteData> GetRouteSet(int _id, bool isReverse)
    {
        RouteSetting.RouteSet set;
        if (setting.routeSetList.TryGetValue(_id, out set) == false) return null;

        List<RouteData> result = new List<RouteData>();
        foreach (int no in set.setList)
        {
            MasterRouteData master;
            if (routeList.TryGetValue(no, out master) == false)
            {
                // Stops at the first number with no loaded route, returning only the routes listed
                // before it.
                break;
            }

            //ルート生成
            RouteData data = new RouteData(master);
            if (isReverse) data.ReverseRoute();

            result.Add(data);
        }
        return result;
    }

    #endregion
}
