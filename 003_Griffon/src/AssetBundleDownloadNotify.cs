/*
 * Adapts IAssetBundleDownloadNotify to assignable delegate fields, so a caller can set only the
 * events it cares about. Each On method forwards its argument to the matching field and does
 * nothing while that field is null.
 */
using System;
using UnityEngine;

public class AssetBundleDownloadNotify : IAssetBundleDownloadNotify
{
    public Action<int> Begin;
    public Action<string> FileDownloadStart;
    public Action<string> FileDownloadEnd;
    public Action<string> Error;
    public Action Complete;

    public void OnBegin( int fileCount )
    {
        if ( Begin != null )
        {
            Begin( fileCount );
        }
    }

    public void OnFileDownloadStart( string fileName )
    {
        if ( FileDownloadStart != null )
        {
            FileDownloadStart( fileName );
        }
    }

    public void OnFileDownloadEnd( string fileName )
    {
        if ( FileDownloadEnd != null )
        {
            FileDownloadEnd( fileName );
        }
    }

    public void OnError( string errorMessage )
    {
        if ( Error != null )
        {
            Error( errorMessage );
        }
    }

    public void OnComplete()
    {
        if ( Complete != null )
        {
            Complete();
        }
    }
}
