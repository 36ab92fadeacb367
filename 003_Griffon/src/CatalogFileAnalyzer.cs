/*
 * Reads a catalog text line by line and reports the first comma column of each non-comment,
 * non-empty line to the constructor's callback, with ".asset" removed, all within a single frame.
 */
using UnityEngine;
using System.Collections;


public class CatalogFileAnalyzer : IFileAnalyzer
{
    System.Action<string> OnLoad;

	public CatalogFileAnalyzer( System.Action<string> _onLoad )
    {
        OnLoad = _onLoad;
    }
    public IEnumerator AnalysisFile( string text )
    {
        string[] lineCode = text.Replace( "\r\n" , "\n" ).Split( '\n' );

        foreach( string line in lineCode )
        {
            // コメントはスキップ.
            if( line.IndexOf("#") == 0 )
            {
                continue;
            }
            // Empty lines are skipped, so a trailing newline reports no name.
            if( string.IsNullOrEmpty( line ) == true )
            {
                continue;
            }
            string[] codes = line.Split(',');
            // For example "hero.asset,12" reports "hero".
            string assetName = codes[0].Replace( ".asset" , string.Empty );
            OnLoad( assetName );
        }
        yield break;
    }
}
