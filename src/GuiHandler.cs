/*
 * Connects on-screen buttons to the bike and camera, and copies Game's running score into the
 * score text every frame. Each button comes as a press and release pair, which sets accelInput to
 * 1, -1 or 0, toggles nitroInput or switches the camera.
 */
using UnityEngine;
using UnityEngine.UI;


public class GuiHandler : MonoBehaviour {
    private BikeControl bikeControl;
    private BikeCamera bikeCamera;
    private Text gameScoreText;
    private Game game;
    
    
    void Start() {
        bikeControl = GameObject.Find("Motorbike2").GetComponent<BikeControl>();
        bikeCamera = Camera.main.GetComponent<BikeCamera>();
        gameScoreText = GameObject.Find("GameScoreText").GetComponent<Text>();
        game = GameObject.Find("Game").GetComponent<Game>();
    }


    void Update() {
      gameScoreText.text = game.score.ToString();
    }
    

    public void OnAccelerateDown() {
        bikeControl.accelInput = 1f;
    }

    public void OnAccelerateUp() {
        bikeControl.accelInput = 0f;
    }

    public void OnBrakeDown() {
        // Braking is negative input on the same field as accelerating, so the last pressed pedal
        // wins, and releasing either pedal zeroes the input.
        bikeControl.accelInput = -1f;
    }

    public void OnBrakeUp() {
        bikeControl.accelInput = 0f;
    }

    public void OnNitroDown() {
        bikeControl.nitroInput = true;
    }

    public void OnNitroUp() {
        bikeControl.nitroInput = false;
    }

    public void OnChangeCamera() {
        bikeCamera.SwitchCamera();
    }

}
