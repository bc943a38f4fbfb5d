namespace Tracker_Dog
{
    /// <summary>
    /// Editor for the blocked sites list, blockedSites.hbt in the database folder.
    /// </summary>
    public class BlockedSitesEditor : TableEditor
    {
        public BlockedSitesEditor()
            : base("Edit Blocked Sites", HydrobaseSDK.SDKBase.DataBasePath + "\\" + siteBlocking.BlockedSitesListFile + ".hbt",
                new siteBlocking().CreateBlockedList)
        {
        }
    }
}
