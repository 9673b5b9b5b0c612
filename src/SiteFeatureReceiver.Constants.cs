namespace DORDATIA.SPBrandingNewComer
{
    public partial class SiteFeatureReceiver
    {
        /// <summary>The master page that this solution deploys to the master page gallery.</summary>
        private const string NAME_DEPLOYED_MASTER_PAGE = "branding.master";

        /// <summary>SharePoint 2010's standard master page, which deactivation restores.</summary>
        private const string NAME_V4_MASTER_PAGE = "v4.master";
    }
}
