/*
 * Reads a master data catalog line by line and passes the first two comma columns of each line to
 * the constructor's callback as the table file name and the raw file name, all within a single
 * frame.
 */
using UnityEngine;
using System.Collections;

public class MaserDataCatalogFileAnalyzer : IFileAnalyzer
{
    System.Action<string,string> OnLoad;
	public MaserDataCatalogFileAnalyzer( System.Action<string,string> _onLoad )
    {
        OnLoad = _onLoad;
    }

    public IEnumerator AnalysisFile( string text )
    {
        string[] lineCode = text.Replace( "\r\n" , "\n" ).Split( '\n' );

        foreach( string line in lineCode )
        {
            if( string.IsNullOrEmpty( line ) == true )
            {
                continue;
            }
            string[] codes = line.Split(',');
            // 解析できなかった場合はスキップ.
            if( codes.Length < 2 )
            {
                continue;
            }

            // Extra columns are ignored, so "a,b,c" reports ("a","b"), while a line without a
            // comma is skipped.
            string tableFileName = codes[0];
            string rawFileName = codes[1];
            OnLoad( tableFileName , rawFileName );
        }
        yield break;
    }
}
