// A plain stand-in for SharePoint, the host that loads the receivers: called members only, webs in memory.
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    public abstract class SPFeatureReceiver
    {
        public virtual void FeatureActivated(SPFeatureReceiverProperties properties) { }

        public virtual void FeatureDeactivating(SPFeatureReceiverProperties properties) { }
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature { get; set; }
    }

    public class SPFeature
    {
        public object Parent { get; set; }
    }

    public abstract class SPWebEventReceiver
    {
        public virtual void WebProvisioned(SPWebEventProperties properties) { }
    }

    public class SPWebEventProperties
    {
        public SPWeb Web { get; set; }
    }

    public class SPSite
    {
        public SPSite(string serverRelativeUrl)
        {
            AllWebs.Add(new SPWeb(this, serverRelativeUrl));
        }

        public List<SPWeb> AllWebs { get; } = [];

        public SPWeb RootWeb => AllWebs[0];

        /// <summary>
        /// Ignores the type and always gives the master page gallery, while SharePoint returns the
        /// catalog the type names.
        /// </summary>
        public SPList GetCatalog(SPListTemplateType type) =>
            new SPList(Utilities.SPUrlUtility.CombineUrl(RootWeb.ServerRelativeUrl, "_catalogs/masterpage"));
    }

    public class SPWeb(SPSite site, string serverRelativeUrl)
    {
        public SPSite Site => site;

        public string ServerRelativeUrl => serverRelativeUrl;

        public string MasterUrl { get; set; }

        public string CustomMasterUrl { get; set; }

        public bool Disposed { get; private set; }

        /// <summary>
        /// Update does nothing here, while SharePoint's saves the web's changes.
        /// </summary>
        public void Update() { }

        public void Dispose() => Disposed = true;
    }

    public class SPList(string url)
    {
        public SPFolder RootFolder => new SPFolder(url);
    }

    public class SPFolder(string url)
    {
        public string ServerRelativeUrl => url;
    }

    public enum SPListTemplateType
    {
        MasterPageCatalog
    }
}

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUrlUtility
    {
        public static string CombineUrl(string baseUrlPath, string additionalNodes) =>
            baseUrlPath.TrimEnd('/') + "/" + additionalNodes.TrimStart('/');
    }
}

namespace Microsoft.SharePoint.Administration
{
    // A placeholder for a namespace that a receiver imports.
    internal class Placeholder
    {
    }
}
