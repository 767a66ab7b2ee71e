// Stand-in for the AdMob plugin: it reaches no network, and prints one line for each interstitial
// that it is asked to show.
public static class AdMob
{
	public static void showInterstitial ()
	{
		System.Console.WriteLine ("interstitial " + AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID);
	}
}
