using System;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;

namespace DORDATIA.SPBrandingNewComer
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation, uninstallation, and upgrade.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("5ae624c2-1921-4fa4-bdcc-64f7f8910ce7")]
    public partial class SiteFeatureReceiver : SPFeatureReceiver
    {
        /// <summary>
        /// The cast yields null if the feature is not scoped to a site collection.
        /// </summary>
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            var site = properties.Feature.Parent as SPSite;
            SetMasterPage(site, NAME_DEPLOYED_MASTER_PAGE);
        }

        /// <summary>
        /// Runs before deactivation completes, so the standard master page is restored while the
        /// gallery is still reachable.
        /// </summary>
        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
            var site = properties.Feature.Parent as SPSite;
            SetMasterPage(site, NAME_V4_MASTER_PAGE);
        }

        /// <summary>
        /// Sets the master page for all webs of the given site collection.
        /// </summary>
        /// <param name="siteCollection">The site collection whose webs are updated.</param>
        /// <param name="masterPageName">The file name of the master page in the master page gallery.</param>
        private void SetMasterPage(SPSite siteCollection, string masterPageName)
        {
            var masterGallery = siteCollection.GetCatalog(SPListTemplateType.MasterPageCatalog);
            // Built from the gallery's server-relative URL, so it works whatever path the
            // collection is hosted under.
            var masterPageUrl = SPUrlUtility.CombineUrl(masterGallery.RootFolder.ServerRelativeUrl, masterPageName);

            // Covers every web, root included; each must be updated on its own.
            foreach (SPWeb web in siteCollection.AllWebs)
            {
                web.MasterUrl = masterPageUrl;
                web.CustomMasterUrl = masterPageUrl;
                web.Update();
                web.Dispose();
            }
        }
    }
}
