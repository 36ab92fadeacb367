/*
 * Parses a text download list line by line inside a coroutine and reports each asset bundle row to
 * the constructor's callback as name, version and CRC. Each line is classified by its prefix. A
 * file version line sets FileVersion, and a column line rebuilds the FieldReader that maps column
 * names to positions. Comment lines are skipped and every other line is a data row. Version and
 * column lines must come before the rows they govern, because each row is read with whatever
 * FileVersion and columns were seen last.
 */
using UnityEngine;
using System.Collections;

public class AssetBundleDownloadFileAnalyzer : IFileAnalyzer
{
    public const string FileVersionHeader = "# File Version ";
    public const string ColumnCodeHeader = "## ";
    private enum Header : int
    {
        Comment,
        ColumnCode,
        Version,
        Data,
    }
    public uint FileVersion;

    System.Action<string,int,uint> OnLoad;

	public AssetBundleDownloadFileAnalyzer( System.Action<string,int,uint> _onLoad )
    {
        OnLoad = _onLoad;
    }

    string PurgeComment( string code )
    {
        // A data line never starts with one of these markers, so the first non-empty piece is the
        // text before any trailing comment; for example "a,1,5 // note" gives "a,1,5 ".
        string[] wordArray = { "//", "#", "##" };

        string[] words = code.Split( wordArray, System.StringSplitOptions.RemoveEmptyEntries );
        return words[0];
    }
    Header AnalysisHeader( string code )
    {
        // The order of tests matters: both special headers begin with "#", so they must be tested
        // before the generic "#" comment check or they would be skipped as comments.
        if( code.IndexOf( FileVersionHeader ) == 0 )
        {
            return Header.Version;
        }
        else if( code.IndexOf( ColumnCodeHeader ) == 0 )
        {
            return Header.ColumnCode;
        }
        else if( string.IsNullOrEmpty( code ) ||
             code.IndexOf( "//" ) == 0 ||
             code.IndexOf( "#" ) == 0 )
        {
            return Header.Comment;
        }
        return Header.Data;
    }
    bool IsDataCodeError( string[] codes, int mustCodeCount )
    {
        if( codes.Length < mustCodeCount )
        {
            return true;
        }
        for( int i = 0 ; i < mustCodeCount ; ++i )
        {
            if( string.IsNullOrEmpty( codes[i] ) )
            {
                return true;
            }
        }
        return false;
    }

    public IEnumerator AnalysisFile( string text )
    {
        float waitTime = 1;
        // Step5 データ取得.
        string[] lineCode = text.Replace( "\r\n" , "\n" ).Split( '\n' );

        FieldReader field = new FieldReader();

        foreach( string line in lineCode )
        {
            // Time.deltaTime stays the same within a frame, so this works as a per-frame line
            // budget: at 0.016 seconds per frame the 63rd line drives waitTime below zero and the
            // coroutine yields until the next frame.
            waitTime -= Time.deltaTime;
            if( waitTime < 0 )
            {
                waitTime = 1;
                yield return null;
            }

            var header = AnalysisHeader( line );
            if( header == Header.Comment )
            {
                continue;
            }
            // バージョンを取得.
            else if( header == Header.Version )
            {
                string param = line.Replace( FileVersionHeader , string.Empty );
                var version = param.Split(',');
                FileVersion = uint.Parse(version[0]);
            }
            // カラムコードを取得.
            else if( header == Header.ColumnCode )
            {
                field = new FieldReader();
                string param = line.Replace( ColumnCodeHeader , string.Empty );
                field.ReadField( param.Split( ',' ) );
            }
            // カラムコードが格納されていないとリストを取り出せない.
            else if( field == null )
            {
                UnityEngine.Debug.LogError( "DonwnloadList : Column field not found" );
                continue;
            }
            else
            {
                // 解析対象の文字列化.
                string code = PurgeComment( line );
                if( string.IsNullOrEmpty( code ) == true )
                {
                    continue;
                }

                // Splits the purged code, so a trailing comment stays out of the last column.
                string[] param = code.Split(',');
                string assetName = string.Empty;
                int version = 0;
                uint crc = 0;
                // A row with fewer than three columns, or with an empty one among the first three,
                // is dropped silently; three are required even when FileVersion is 0 and no CRC
                // column is read.
                if( IsDataCodeError( param , 3 ) == true )
                {
                    continue;
                }
                assetName = param[field.GetFieldIndex("assetBundleName")];
                // int.Parse accepts the trailing blank that PurgeComment leaves before a comment,
                // but a non-numeric version throws.
                version = int.Parse( param[field.GetFieldIndex("version")] );
                // ファイルバージョン1以降にCRCチェックが入っている.
                if( FileVersion >= 1u )
                {
                    // While FileVersion is still 0 the CRC passed to the callback stays 0.
                    crc = uint.Parse( param[field.GetFieldIndex("CRC")] );
                }

                OnLoad( assetName , version , crc );
            }
        }
    }
}
