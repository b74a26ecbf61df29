// Empty stand-ins for two types of Google's mobile ads plug-in, so that src/GoogleMobileAds compiles.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}
