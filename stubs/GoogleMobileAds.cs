// Stand-in for the Google Mobile Ads plug-in's types that src/GoogleMobileAds names; nothing
// calls those banner interfaces.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
