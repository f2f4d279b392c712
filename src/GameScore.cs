/*
 * Holds an integer score, which Game writes just before loading GameOver.
 */
using UnityEngine;

public class GameScore : MonoBehaviour {
    public int value;
}
