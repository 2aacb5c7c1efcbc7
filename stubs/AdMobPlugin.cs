// Stand-in for the AdMob banner plug-in, an ad service: a plain stand-in whose banner calls do
// nothing, so no ad is ever requested or shown.
public static class AdMobPlugin
{
	public enum AdSize
	{
		SmartBanner
	}

	public static void CreateBannerView (string adUnitId, AdSize size, bool top)
	{
	}

	public static void RequestBannerAd (bool testing)
	{
	}

	public static void HideBannerView ()
	{
	}

	public static void ShowBannerView ()
	{
	}
}
