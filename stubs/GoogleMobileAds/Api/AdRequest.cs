// A plain stand-in of the Google Mobile Ads library (not the library): an ad request, which holds nothing here.
namespace GoogleMobileAds.Api
{
	public class AdRequest { }
}
