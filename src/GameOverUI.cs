/*
 * Shows the finished run's score and the stored best, saving a new best when it is beaten. Restart
 * shows an interstitial, removes the persistent object and reloads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverUI : MonoBehaviour {

	Text yourScoreText;
	Text bestScoreText;

	public GameOverUI()
	{
	}

	void Start () 
	{
		yourScoreText = GameObject.Find("YourScore").GetComponent<Text>();
		bestScoreText = GameObject.Find("BestScore").GetComponent<Text>();

		GameObject gameScore = GameObject.Find("GameScore");

		if(gameScore != null)
		{
			GameScore score = gameScore.GetComponent<GameScore>();
			int currentScore = score.value;
			// With no stored best, GetInt gives 0, so any positive score becomes the first best.
			int bestScore = PlayerPrefs.GetInt("BestScore");

			if(currentScore > bestScore)
			{
				bestScore = currentScore;
				PlayerPrefs.SetInt("BestScore", bestScore);
			}

			yourScoreText.text = currentScore.ToString();
			bestScoreText.text = bestScore.ToString();
		}
	}

	public void OnRestart()
	{
		InterstitialOnTimeup interstitial = GameObject.Find("InterstitialOnTimeup").GetComponent<InterstitialOnTimeup>();
		interstitial.Show();

		// This removes the object kept across loads before the new game scene loads.
		Destroy(GameObject.Find("DontDestroyOnLoad"));
		Application.LoadLevel(2);
	}

	public void OnRateApp()
	{
		Application.OpenURL("market://details?id=com.extreme.motocross");
	}
}
