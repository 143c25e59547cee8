using System;

namespace TalsaRia
{
    /// <summary>
    /// One file found by CFilesInCreationDateOrder: its full path.
    /// </summary>
    public class CFileInfo
    {
        private String mPathName;

        public CFileInfo(String PathName)
        {
            mPathName = PathName;
        }

        public String PathName
        {
            get { return mPathName; }
        }
    }
}
