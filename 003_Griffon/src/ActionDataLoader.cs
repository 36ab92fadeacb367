/*
 * Builds ActionData objects from a text file of comma-separated rows, where the first character of
 * column 0 picks the record kind. A 'b' row opens a new action and appends it to the caller's
 * list. The 'e', 'h', 's', 'v', 'a', 't', 'z' and 'c' rows that follow add sub-records to that
 * action's list_action until the next 'b' row. 'f' rows go to its list_FrontMoveData. The caller's
 * list is changed in place and also returned.
 */
using System;
using System.Linq;
using System.Collections.Generic;

public class ActionDataLoader
{
    /// <summary>
    /// アクションが既に読み込まれているかどうか
    /// </summary>
    /// <param name="dataList"></param>
    /// <param name="actionID"></param>
    /// <returns></returns>
    private bool IsActionExist(List<ActionData> dataList, uint actionID)
    {
        // Linear scan, run once per 'b' row.
        return dataList.FirstOrDefault(x => x.actionID == actionID) != null;
    }

    /// <summary>
    /// アクションデータロード
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="dataList"></param>
    /// <returns></returns>
    public List<ActionData> LoadCSVActionObject(string fileName, List<ActionData> dataList)
    {
        // The caller passes a path relative to the external resources folder.
        fileName = "Assets/ExternalResources/" + fileName;

        List<string> actionStrings = ControlText.ReadActionDataFromExternalResources(fileName);
        // When nothing is read, the list comes back unchanged.
        if (actionStrings == null)
            return dataList;
        Logger.Debug("Action File Load : " + fileName);
        ActionData workAction = null;
        foreach (string createText in actionStrings)
        {
            string[] readCode = createText.Split(',');
            // Rows whose first column is empty, including blank lines, and rows starting with '#'
            // are skipped.
            if (readCode[0].Length <= 0 || readCode[0].Substring(0, 1) == "#")
                continue;
            char dataKind = char.Parse(readCode[0].Substring(0, 1));
            // Rows that come before any 'b' row, or after a 'b' row whose ID already exists, are
            // dropped. This keeps workAction non-null in every case below.
            if (dataKind != ('b') && workAction == null)
                continue;
            switch (dataKind)
            {
                // These kinds, and any letter not listed, leave the current action untouched.
                case ('u'):
                //rootUpdate情報が以前は入っていたが今は使ってないのでスキップする
                case ('w'):
                //wearupdate情報が以前は入っていたが今は使ってないのでスキップする
                case ('x'):
                //eyepositionupdate情報が以前は入っていたが今は使ってないのでスキップする
                case ('y'):
                //EventUpdate情報以前は入っていたが今は使ってないのでスキップする
                    break;

                case ('b'):
                    {
                        // A non-numeric ID throws here. A row with no column 1 throws an index
                        // error.
                        uint actionID = uint.Parse(readCode[1]);
                        if (IsActionExist(dataList, actionID))
                        {
                            // A duplicate ID keeps the first definition, and every row until the
                            // next 'b' row is dropped.
                            workAction = null;
                            break;
                        }

                        // ActionData re-reads the ID from column 1 itself.
                        workAction = new ActionData(readCode);
                        dataList.Add(workAction);
                    }
                    break;

                case ('e'):
                    workAction.list_action.Add(new DrawEffectData(readCode));
                    break;

                case ('h'):
                    workAction.list_action.Add(new HitData(readCode));
                    break;

                case ('f'):
                    // Movement rows go to their own list, not to list_action.
                    workAction.list_FrontMoveData.Add(new FrontMoveData(readCode));
                    break;

                case ('s'):
                    workAction.list_action.Add(new SeData(readCode));
                    break;

                case ('v'):
                    workAction.list_action.Add(new EventData(readCode));
                    break;

                case ('a'):
                    workAction.list_action.Add(new SuperArmorData(readCode));
                    break;

                case ('t'):
                    workAction.list_action.Add(new TriggerData(readCode));
                    break;
                case ('z'):
                    workAction.list_action.Add(new CameraZoomData(readCode));
                    break;
                case ('c'):
                    workAction.list_action.Add(new ActionCharacterThrough(readCode));
                    break;
            }
        }
        return dataList;
    }
}
