#:project ../src/DORDATIA.SPBrandingNewComer.csproj
// Does SharePoint's part on stubs/: builds a site collection, activates the feature, creates a web,
// deactivates. Arguments: <site collection URL> [web URL ...] <new web URL>.
using DORDATIA.SPBrandingNewComer;
using Microsoft.SharePoint;

var site = new SPSite(args[0]);
foreach (var url in args[1..^1])
{
    site.AllWebs.Add(new SPWeb(site, url));
}
var feature = new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = site } };
new SiteFeatureReceiver().FeatureActivated(feature);
var web = new SPWeb(site, args[^1]);
site.AllWebs.Add(web);
new WebEventReceiver().WebProvisioned(new SPWebEventProperties { Web = web });
Print("activated");
new SiteFeatureReceiver().FeatureDeactivating(feature);
Print("deactivated");

void Print(string state)
{
    foreach (var each in site.AllWebs)
    {
        Console.WriteLine($"{state} {each.ServerRelativeUrl}: {each.MasterUrl} {each.CustomMasterUrl}");
    }
}
