/// <summary>
/// Fields are static and writable, so any assignment changes them game-wide.
/// </summary>
public class AdNetworkID_Android {
	public AdNetworkID_Android() {
	}
	
	/// <summary>
	/// AdMob の ADUnitID.
	/// </summary>
	public static string AD_MOB_ID = "<ADMOB_BANNER_AD_UNIT_ID>";

	/// <summary>
	/// AdMob の InterstitialAd の ADUnitID.
	/// </summary>
	public static string AD_MOB_INTERSTITIAL_ID = "<ADMOB_INTERSTITIAL_AD_UNIT_ID>";
}
