/*
 * Looks up a stacked item by id. A missing id gives a new placeholder with that id, a "not found"
 * name and the empty icon, never null.
 */
using GriffonData;

public static class StackedItemTableHelper
{
    public static StackItem GetStackItem(int id)
    {
        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;

        if (Database.StackedItemTable.ContainsKey(id))
        {
            return Database.StackedItemTable[id];
        }

        return new StackItem() {
            id = id,
              name = "not found : " + id,
              iconId = ItemIconData.EmptyItemIconID,
        };
    }
}
