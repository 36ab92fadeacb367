/*
 * Resolves an exchange type to its exchange row, then to the content list keyed by that row's
 * code, and finally to a single content entry by code. A null at any step makes the later steps
 * return null.
 */
using GriffonData;
using Solleren.Griffon.Network;

public static class ExchangeTableHelper
{
    public static ExchangeContentTableInfo GetExchangeContentInfo(EXCHANGE_TYPE type, int code)
    {
        ExchangeContentTableInfoList list = GetExchangeContentTableList(type);
        ExchangeContentTableInfo info = null;
        if (list == null || !list.Infos.TryGetValue(code, out info))
        {
            return null;
        }
        
        return info;
    }
    
    public static ExchangeContentTableInfoList GetExchangeContentTableList(EXCHANGE_TYPE type)
    {
        ExchangeData data = GetExchangeData(type);
        if (data == null)
        {
            return null;
        }

        GriffonDatabase db = DatabaseAsset.GetInstance().Database;
        ExchangeContentTableInfoList infoList = null;
        // When no list exists for this code an empty one is created and stored in the database
        // table, so later calls share and see the same list instance.
        if (!db.ExchangeContentTable.TryGetValue(data.code, out infoList))
        {
            infoList = new ExchangeContentTableInfoList();
            db.ExchangeContentTable.Add(data.code, infoList);
        }

        return infoList;
    }

    public static ExchangeData GetExchangeData(EXCHANGE_TYPE type)
    {
        int _type = (int)type;
        // The enum is compared as an int against the row's exchangeType, taking the first match.
        return DatabaseAsset.GetInstance().Database.ExchangeTable.FirstOrDefault(arg => arg.exchangeType == _type);
    }
}
