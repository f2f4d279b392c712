/*
 * Times each airborne stretch from the start hook to the end hook and passes the elapsed seconds
 * to Game for scoring.
 */
using UnityEngine;
using UnityEngine.UI;


public class BikeHooks : MonoBehaviour {
    private float airTimeStart;

    private Game game;


    void Start() {
        game = GameObject.Find("Game").GetComponent<Game>();
    }

    public void OnAirTimeStart() {
        airTimeStart = Time.time;
    }

    public void OnAirTimeEnd() {
        var duration = Time.time - airTimeStart;
        game.OnAirTimeEnd(duration);
    }
}
