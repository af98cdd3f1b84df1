/*
 * In-app purchase handler for the Google Mobile Ads API that accepts only SKUs listed in
 * validSkus, and on completion finishes the purchase and writes a status message to
 * GoogleMobileAdsDemoScript.
 */
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{
    private readonly string[] validSkus = { "android.test.purchased" };

    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {
        result.FinishPurchase();
        GoogleMobileAdsDemoScript.OutputMessage = "Purchase Succeeded! Credit user here.";
    }

    public bool IsValidPurchase(string sku)
    {
        foreach (var validSku in this.validSkus)
        {
            if (sku == validSku)
            {
                return true;
            }
        }
        return false;
    }
    
    public string AndroidPublicKey
    {
        get
        {
            return null;
        }
    }
}
