namespace Tracker_Dog
{
    /// <summary>
    /// Editor for the search engine table, SDKBase.ActiveTablePath (SeachEngines.hbt).
    /// </summary>
    public class EditSearchEngines : TableEditor
    {
        public EditSearchEngines()
            : base("Edit Search Engines", HydrobaseSDK.SDKBase.ActiveTablePath, null)
        {
        }
    }
}
