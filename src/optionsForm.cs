namespace Tracker_Dog
{
    /// <summary>
    /// Edit > Options: edits options.hbt, whose columns are webBrowser.optionsTag. readoptions reads
    /// its row 0 in the next window or at the next start.
    /// </summary>
    public class optionsForm : TableEditor
    {
        public optionsForm()
            : base("Options", HydrobaseSDK.SDKBase.DataBasePath + "\\" + webBrowser.optionstablename, null)
        {
        }
    }
}
