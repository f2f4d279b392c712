/*
 * Menu button handlers that load scene 2 or open store and policy pages.
 */
using UnityEngine;

public class MainMenuUI : MonoBehaviour {

	public MainMenuUI()
	{
	}

	public void OnStartGame()
	{
		Application.LoadLevel(2);
	}

	public void OnRateApp()
	{
		Application.OpenURL("market://details?id=com.extreme.motocross");
	}

	public void OnShowPrivacyPolicy()
	{
		Application.OpenURL("https://privacy.example/PrivacyPolicyExtremeMotocross.html");
	}
}
