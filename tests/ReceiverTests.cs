/*
 * Drives both receivers against an in-memory site at /sites/team and checks the master page URLs
 * they leave on its webs; xUnit makes a new instance for each test, so each test starts from a
 * fresh site holding only its root web.
 */
using Microsoft.SharePoint;
using Xunit;

namespace DORDATIA.SPBrandingNewComer.Tests
{
    /// <summary>The receivers' jobs, called as SharePoint calls them.</summary>
    public class ReceiverTests
    {
        private readonly SPSite site = new SPSite("/sites/team");

        private SPFeatureReceiverProperties Activate()
        {
            // Adds a subweb so activation has to reach past the root web, leaving the site with
            // two webs.
            site.AllWebs.Add(new SPWeb(site, "/sites/team/hr"));
            var properties = new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = site } };
            new SiteFeatureReceiver().FeatureActivated(properties);
            return properties;
        }

        private void AssertEveryWeb(string name)
        {
            var url = "/sites/team/_catalogs/masterpage/" + name;
            // Every web, root web included, must also end up disposed, so both URLs and disposal
            // are checked together.
            Assert.All(site.AllWebs, web => Assert.Equal((url, url, true), (web.MasterUrl, web.CustomMasterUrl, web.Disposed)));
        }

        [Fact]
        public void ActivationSetsEveryWeb()
        {
            Activate();
            AssertEveryWeb("branding.master");
        }

        [Fact]
        public void DeactivationRestoresEveryWeb()
        {
            new SiteFeatureReceiver().FeatureDeactivating(Activate());
            AssertEveryWeb("v4.master");
        }

        [Fact]
        public void NewWebTakesTheRootWebsUrls()
        {
            // Only the root web's URLs are set, so the new web can match them only by copying from
            // the root web.
            site.RootWeb.MasterUrl = "/a.master";
            site.RootWeb.CustomMasterUrl = "/b.master";
            var web = new SPWeb(site, "/sites/team/hr");
            new WebEventReceiver().WebProvisioned(new SPWebEventProperties { Web = web });
            Assert.Equal(("/a.master", "/b.master"), (web.MasterUrl, web.CustomMasterUrl));
        }
    }
}
