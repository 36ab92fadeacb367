/*
 * Plain pair of a file name and its hash, both freely settable.
 */
using System;

namespace Griffon.Models
{
    public class DownloadNeedUpdateInfo 
    {
        public DownloadNeedUpdateInfo() { }

        public String FileName { get; set; }

        public String Hash { get; set; }
                
    }
}
