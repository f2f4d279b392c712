/*
 * Shows a smart-size banner ad when the scene starts and keeps its object alive across scene
 * loads. Once the ad loads, the main camera's viewport is shrunk so the banner and a margin sit
 * outside it. On each later scene load the banner is hidden, and outside scene 2 both the banner
 * and its object are destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BannerAd : MonoBehaviour
{
    public string bannerAdUnitId;
	public AdPosition adPosition;
	public Camera mainCamera;

	private BannerView bannerView;

	public BannerAd()
	{
	}

	private void Start()
	{
		// With an empty id the banner isn't made and the object isn't kept across loads.
		if(bannerAdUnitId != string.Empty)
		{
			bannerView = new BannerView(bannerAdUnitId, AdSize.SmartBanner, adPosition);
			AdRequest request = new AdRequest.Builder()
				.Build();
		
			bannerView.AdLoaded += HandleAdLoaded;
			bannerView.LoadAd(request);
			bannerView.Show();
			DontDestroyOnLoad(gameObject);
		}
	}

	private void HandleAdLoaded(object sender, System.EventArgs e)
	{
		int height = GetBannerHeight();
		// Padding scales with height: 50 gives (int)(1000/90f) = 11.
		int padding = (int)(20 * height / 90.0f);
		
		if(adPosition == AdPosition.Top)
		{
			// For height 50 on a 720-pixel screen, ratio = 1 - 61/720 ≈ 0.915, leaving the top
			// strip free.
			float ratio = 1f - ((height + padding) / (float)Screen.height);
			mainCamera.rect = new Rect(0, 0, 1f, ratio);
		}
		else
		{
			float ratio = 1f - ((height + padding)  / (float)Screen.height);
			// Starting the viewport at 1 - ratio leaves the bottom strip free.
			mainCamera.rect = new Rect(0, 1f - ratio, 1f, ratio);
		}
	}

	private int GetBannerHeight() 
	{
		if(Screen.height <= 400)
		{
			return 32;
		}
		else if(Screen.height > 400 && Screen.height <= 720)
		{
			return 50;
		}
		else
		{
			return 90;
		}
	}

	private void OnLevelWasLoaded(int level)
	{
		if(level != 2)
			Destroy(gameObject);
		
		if(bannerView != null)
			bannerView.Hide();

		// Destroy on the game object is deferred to the end of the frame, so the banner checks
		// above still run.
		if(level != 2 && bannerView != null)
			bannerView.Destroy();
	}

}
