/*
 * Keeps one static list of debug strings, newest first and capped at 15, and draws each one as a
 * label on every OnGUI pass of an attached component. Setup adds the component to a GameObject
 * once. Its Awake replaces the list and opens the filter to all kinds, and Add stores nothing
 * until that has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIDebugLog : GriffonBehaviour
{
    public enum Kind
    {
        Common = 1 << 0,
        Load = 1 << 1,
        Ui = 1 << 2,
        Battle = 1 << 3,
        All = int.MaxValue,
    }

    const int LogMax = 15;

    private static Kind DispTarget { get; set; }

    void Awake()
    {
        GUIDebugLog.DispTarget = Kind.All;
        GUIDebugLog.list = new List<string>();
    }

    void OnGUI()
    {
        foreach (string log in GUIDebugLog.list)
        {
            GUILayout.Label(log);
        }
    }

    static List<string> list = null;

    /// <summary>
    /// Calls to this and the other Conditional methods are removed at compile time from any build
    /// that does not define DEBUG_GUI_LOG.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Add(string log, Kind kind)
    {
        if (GUIDebugLog.list == null) return;
        // A kind passes only if all of its bits are set in DispTarget, and with All every kind
        // passes.
        if ((GUIDebugLog.DispTarget & kind) != kind) return;
        GUIDebugLog.list.Insert(0, log);
        // Trims from the oldest end, so a 16th entry gives RemoveRange(15, 1).
        if (LogMax < GUIDebugLog.list.Count)
        {
            GUIDebugLog.list.RemoveRange(LogMax, GUIDebugLog.list.Count - LogMax);
        }
    }

    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Log(string log)
    {
    }

    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Load(string log)
    {
    }

    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Ui(string log)
    {
    }

    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Battle(string log)
    {
    }

    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Clear()
    {
        GUIDebugLog.list.Clear();
    }

    [System.Diagnostics.Conditional("DEBUG_GUI_LOG")]
    public static void Setup(GameObject parent)
    {
        GUIDebugLog component = parent.GetComponent<GUIDebugLog>();
        if (component != null) return;
        parent.AddComponent<GUIDebugLog>();
    }
}
