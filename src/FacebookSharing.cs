using UnityEngine;
using System;

/// <summary>
/// Shares the game's store page through Facebook's web share dialog, which opens in the browser.
/// </summary>
public class FacebookSharing : MonoBehaviour
{
	public void ShareScoreOnFB()
	{
		Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString ("https://play.google.com/store/apps/details?id=com.example.real.lion.hunting.sniper.shooting&hl=en"));
	}
}
