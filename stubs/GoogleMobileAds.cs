// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): nothing in the game calls ads; the namespace
// exists only so that ControlNewTeam's using directive compiles.
namespace GoogleMobileAds.Api
{
    public static class MobileAds { }
}
