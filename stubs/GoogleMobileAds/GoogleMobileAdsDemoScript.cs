// A plain stand-in of the Google Mobile Ads library's demo script (not the library): the message it shows.
public class GoogleMobileAdsDemoScript
{
	public static string OutputMessage { get; set; }
}
