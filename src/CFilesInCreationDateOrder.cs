using System;
using System.IO;
using System.Collections.Generic;

namespace TalsaRia
{
    public class CFilesInCreationDateOrder
    {
        /// <summary>
        /// The files in Folder that match Pattern, by creation date, or null when the folder does
        /// not exist. A SortedList refuses a second equal key, so a file created at the same time
        /// as one already listed goes in one tick later; files of one time keep their name order.
        /// </summary>
        public static SortedList<DateTime, CFileInfo> GetFilesInDirectory(String Folder, String Pattern)
        {
            if (!Directory.Exists(Folder))
                return null;
            String[] Files = Directory.GetFiles(Folder, Pattern);
            Array.Sort(Files, StringComparer.Ordinal);
            SortedList<DateTime, CFileInfo> List = new SortedList<DateTime, CFileInfo>();
            foreach (String FileName in Files)
            {
                DateTime Created = File.GetCreationTime(FileName);
                while (List.ContainsKey(Created))
                    Created = Created.AddTicks(1);
                List.Add(Created, new CFileInfo(Path.GetFullPath(FileName)));
            }
            return List;
        }
    }
}
