// A plain stand-in of the Google Mobile Ads library (not the library): the banner size, which holds nothing here.
namespace GoogleMobileAds.Api
{
	public class AdSize { }
}
