/*
 * Runs the timed round. It counts down from totalGameTime seconds and shows the clock, and
 * BikeHooks feeds it air-time points through OnAirTimeEnd. Near time-up it requests the
 * interstitial, and GameOver copies the score into GameScore before loading the GameOver scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class Game : MonoBehaviour {
    public int score = 0;
    public int totalGameTime = 90;
    private Text scoreText;
    private Text timeText;
    private Animator animator;
    private float startTime;

    private GameScore gameScore;

    private InterstitialOnTimeup interstitial;


    void Start() {
        //persist
        DontDestroyOnLoad(GameObject.Find("DontDestroyOnLoad"));
        
        gameScore = GameObject.Find("GameScore").GetComponent<GameScore>();
        scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
        timeText = GameObject.Find("TimeText").GetComponent<Text>();
        animator = GameObject.Find("ScoreCanvas").GetComponent<Animator>();
        startTime = Time.time;
        
        interstitial = GameObject.Find("InterstitialOnTimeup").GetComponent<InterstitialOnTimeup>();
    }

    void Update() {
        // Remaining seconds; the int cast truncates, so 75.9 left becomes 75 and displays as 1:15.
        var gameTime = totalGameTime - (Time.time - startTime);
        var secs = (int) gameTime;
        var minutes = secs / 60;
        var secsLeft = secs % 60;
        var secsRep = secsLeft < 10 ? "0" + secsLeft : secsLeft.ToString();
        timeText.text = minutes.ToString() + ":" + secsRep;

        // Requests once, in the last 15 seconds; IsLoading is true as soon as a request exists.
        if (secs < 15 &&  ! interstitial.IsLoading()) {
            interstitial.PreloadInterstitial();
        }


        //game over?
        if (secs <= 0) {
            GameOver();
        }
    }
    
    public void OnAirTimeEnd(float duration) {
        //subtract time for first 1.8s
        if (duration > 1.8f) {
            // Only time beyond 1.8 s scores, in steps of 100: an excess of 0.5 s gives
            // (int)(0.5*1.2*50)=30, so 3000 points.
            var s = (int)((duration - 1.8f) * 1.2f * 50) * 100;
        
            score += s;
            // Shows this jump's points rather than the total, and the Scored trigger animates it.
            scoreText.text = s.ToString();
            animator.SetTrigger("Scored");
        }
    }


    public void GameOver() {
        gameScore.value = score;
        Application.LoadLevel("GameOver");
    }
}
