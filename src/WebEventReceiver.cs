using Microsoft.SharePoint;

namespace DORDATIA.SPBrandingNewComer
{
    /// <summary>
    /// Web Events.
    /// </summary>
    public class WebEventReceiver : SPWebEventReceiver
    {
        /// <summary>
        /// Inherit props from root web.
        /// </summary>
        /// <param name="properties">The <see cref="SPWebEventProperties" />.</param>
        public override void WebProvisioned(SPWebEventProperties properties)
        {
            // Runs once per new web; copies the root web's settings so the subsite matches
            // whatever branding state the collection is in at that moment.
            base.WebProvisioned(properties);
            SPWeb web = properties.Web;
            SPWeb rootWeb = web.Site.RootWeb;
            // Both URLs are copied, as the feature receiver always sets both together.
            web.MasterUrl = rootWeb.MasterUrl;
            web.CustomMasterUrl = rootWeb.CustomMasterUrl;
            web.Update();
        }
    }
}
