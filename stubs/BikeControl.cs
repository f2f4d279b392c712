// Stand-in for the bike kit's BikeControl: only the inputs the on-screen controls set; the ride's
// physics are the engine's, not rebuilt.
using UnityEngine;

public class BikeControl : MonoBehaviour {
    public float accelInput;
    public bool nitroInput;
}
