namespace Tracker_Dog
{
    /// <summary>
    /// Tools > Show History: editor for the history table.
    /// </summary>
    public class HistoryEditor : TableEditor
    {
        public HistoryEditor()
            : base("History", HydrobaseSDK.SDKBase.DataBasePath + @"\" + HistoryHundler.historydatafile + ".hbt",
                new HistoryHundler().CreateHistoryList)
        {
        }
    }
}
