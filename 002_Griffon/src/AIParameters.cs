/*
 * Holds named AI parameter strings that are read from and written to one XML master table through
 * XMLFileUtility; LoadData and SaveData share the path from GetFilePath, and GetAIParameter looks
 * entries up by name.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

public class AIParameters
{
    private const string MobAIParamsTableName = "AIParametersTable.xml";
    public List<AIParameter> Parameters = new List<AIParameter>();

    public AIParameter GetAIParameter(string aiParamName)
    {
        // The name match ignores case, and null comes back when no entry matches.
        return Parameters.Find(x => { return x.Name.Equals(aiParamName, System.StringComparison.InvariantCultureIgnoreCase); });
    }
    private static string GetFilePath()
    {
        return Application.dataPath + "/../" + GlobalConstants.MASTER_TABLES_PATH + MobAIParamsTableName;
    }
    public static AIParameters LoadData()
    {
        return XMLFileUtility.LoadFile<AIParameters>(GetFilePath());
    }

    public static void SaveData(AIParameters aiParameters)
    {
        XMLFileUtility.SaveFile<AIParameters>(aiParameters, GetFilePath());
    }
}

public class AIParameter
{
    [XmlAttribute("Name")]
    public string Name;
    public string Parameter;
}
