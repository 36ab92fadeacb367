/*
 * Stores a string table category and id and fetches the text on the first read of Text, then
 * reuses it.
 */
using UnityEngine;

public class StringDataCache {
    private string _text = null;

    private uint key = 0;
    private uint id = 0;

    public StringDataCache(uint str_key, uint str_id){
        this.key = str_key;
        this.id = str_id;
    }
    public string Text{
        get{
            // A miss yields a "not found" string rather than null, so it is fetched once and kept
            // too.
            if (_text == null) {
                _text = StringTableHelper.GetStringData(key, id);
            }
            return _text;
        }
    }
}
