// Stand-in for the maker's HydroBugger bug-reporting service, which can't be had. It shows no dialog
// and sends nothing: a report goes to standard error and is appended to a bug-track file in the
// system's temp folder.
using System;
using System.IO;

namespace HydroBugger
{
    public class HydroBugger
    {
        public static readonly string BugTrackFile = Path.Combine(Path.GetTempPath(), "HydroBugger.bugtrack");

        public void TakeTheException2(Exception ex, string product, string version)
        {
            TakeTheException2(ex, product, version, false, false);
        }

        /// <summary>
        /// hideanddonothing writes nothing; delbugtrackfile deletes the bug-track file.
        /// </summary>
        public void TakeTheException2(Exception ex, string product, string version, bool hideanddonothing, bool delbugtrackfile)
        {
            if (!hideanddonothing)
            {
                string report = DateTime.Now + " " + product + " " + version + Environment.NewLine + ex + Environment.NewLine;
                Console.Error.Write(report);
                File.AppendAllText(BugTrackFile, report);
            }
            if (delbugtrackfile)
            {
                File.Delete(BugTrackFile);
            }
        }
    }
}
