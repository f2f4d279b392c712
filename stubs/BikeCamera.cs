// Stand-in for the bike kit's BikeCamera: prints that the view changed; no renderer here.
using UnityEngine;

public class BikeCamera : MonoBehaviour {
    public void SwitchCamera() {
        System.Console.WriteLine(gameObject.name + ": camera view switched");
    }
}
