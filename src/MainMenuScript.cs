/*
 * Runs a main menu drawn with Unity's immediate-mode GUI, where wantToExit selects one of two
 * screens: the menu (logo, play, more games, share and sound toggle) or an exit prompt (yes, no
 * and rate). Start reads the "SoundsOn" PlayerPrefs value, OnGUI toggles and saves it, and Update
 * applies it each frame by enabling or disabling soundObj. Escape opens the exit prompt, and
 * choosing yes quits after a one-second coroutine delay.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript : MonoBehaviour
{
	public Texture2D playBtn;
	public Texture2D moreGamesBtn;
	public Texture2D loading;
	public Texture2D dot;
	public Texture2D logo;
	public Texture2D soundOnBtn;
	public Texture2D soundOffBtn;
	public Texture2D shareBtn;

	bool isLoading;
	public bool wantToExit;
	public bool soundOn;

	public Texture2D bg;
	public Texture2D textLabel;
	public Texture2D yesBtn;
	public Texture2D noBtn;
	public Texture2D rateUsBtn;

	public GameObject soundObj;

	void Start()
	{
		// Restores normal time so scaled-time waits, such as the one in waitToQuit, can elapse.
		Time.timeScale = 1;

		// Only a stored 1 means sound on; a missing key reads as 0, so a first launch starts
		// muted.
		if (PlayerPrefs.GetInt("SoundsOn") == 1) {
			soundOn = true;
		} else {
			soundOn = false;
		}
	}

	void Update()
	{
		// Applied every frame, so a toggle made in OnGUI takes effect on the next Update.
		if (soundOn) {
			soundObj.SetActive(true);		
		} else {
			soundObj.SetActive(false);
		}

		// On Android, Unity reports the back button as Escape.
		if (Input.GetKeyDown(KeyCode.Escape)) {

			AdMob.showInterstitial ();

			wantToExit = true;
		}
	}

	void OnGUI()
	{
		if (!wantToExit) {

			GUI.DrawTexture (new Rect ((Screen.width * 0.05f), (Screen.height * 0.1f), (Screen.width * 0.4f), (Screen.height * 0.25f)), logo);

			// The "label" style draws only the texture, with no button frame. Rects are screen
			// fractions: on 1920x1080 this button is at (1440, 918) and is 422x162.
			if (GUI.Button (new Rect ((Screen.width * 0.75f), (Screen.height * 0.85f), (Screen.width * 0.22f), (Screen.height * 0.15f)), playBtn, "label")) {

				AdMob.showInterstitial ();

				isLoading = true;
		
			}

			if (GUI.Button (new Rect ((Screen.width * 0.25f), (Screen.height * 0.85f), (Screen.width * 0.15f), (Screen.height * 0.15f)), moreGamesBtn, "label")) {

				AdMob.showInterstitial ();

				Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleDeveloper");

			}

			if (GUI.Button (new Rect ((Screen.width * 0.15f), (Screen.height * 0.85f), (Screen.width * 0.15f), (Screen.height * 0.15f)), shareBtn, "label")) {
				

				gameObject.GetComponent<FacebookSharing>().ShareScoreOnFB();

			}

			// Both sound buttons share one rect and only one is drawn; a press saves the new state
			// and flips soundOn.
			if (soundOn) {
				if (GUI.Button (new Rect ((Screen.width * 0.05f), (Screen.height * 0.85f), (Screen.width * 0.15f), (Screen.height * 0.15f)), soundOnBtn, "label")) {

					PlayerPrefs.SetInt ("SoundsOn", 0);
					soundOn = false;

				}
			} else {
				if (GUI.Button (new Rect ((Screen.width * 0.05f), (Screen.height * 0.85f), (Screen.width * 0.15f), (Screen.height * 0.15f)), soundOffBtn, "label")) {

					PlayerPrefs.SetInt ("SoundsOn", 1);
					soundOn = true;

				}
			}


			// The loading text and three dots are drawn in the same pass that requests scene
			// "main".
			if (isLoading) {

				GUI.DrawTexture (new Rect ((Screen.width * 0.5f), (Screen.height * 0.9f), (Screen.width * 0.15f), (Screen.height * 0.05f)), loading);

				GUI.DrawTexture (new Rect ((Screen.width * 0.65f), (Screen.height * 0.93f), (Screen.width * 0.015f), (Screen.height * 0.015f)), dot);
				GUI.DrawTexture (new Rect ((Screen.width * 0.67f), (Screen.height * 0.93f), (Screen.width * 0.015f), (Screen.height * 0.015f)), dot);
				GUI.DrawTexture (new Rect ((Screen.width * 0.69f), (Screen.height * 0.93f), (Screen.width * 0.015f), (Screen.height * 0.015f)), dot);

				Application.LoadLevel ("main");

			}

		} else {


			// A width of 1.1 screens covers the whole screen behind the prompt.
			GUI.DrawTexture (new Rect (0, 0, Screen.width * 1.1f, Screen.height), bg);
			GUI.DrawTexture (new Rect ((Screen.width * 0.4f), (Screen.height * 0.4f), (Screen.width * 0.2f), (Screen.height * 0.1f)), textLabel);

			if (GUI.Button (new Rect ((Screen.width * 0.32f), (Screen.height * 0.55f), (Screen.width * 0.15f), (Screen.height * 0.13f)), yesBtn, "label")) {

				AdMob.showInterstitial ();

				// Quitting is deferred to the coroutine instead of happening at once.
				StartCoroutine (waitToQuit ());



			}

			if (GUI.Button (new Rect ((Screen.width * 0.53f), (Screen.height * 0.55f), (Screen.width * 0.15f), (Screen.height * 0.13f)), noBtn, "label")) {

				AdMob.showInterstitial ();

				// Returns to the menu screen on the next OnGUI pass.
				wantToExit = false;
				
			}

			if (GUI.Button (new Rect ((Screen.width * 0.425f), (Screen.height * 0.7f), (Screen.width * 0.15f), (Screen.height * 0.13f)), rateUsBtn, "label")) {

				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.real.lion.hunting.sniper.shooting&hl=en");
				
			}

		}
	}

	/// <summary>
	/// Waits one second of scaled time, then quits the application.
	/// </summary>
	IEnumerator waitToQuit()
	{
		yield return new WaitForSeconds (1.0f);

		Application.Quit ();
	}
}
