/*
 * Faces target every frame, in the editor too, whenever target is assigned.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LookAt : MonoBehaviour {
    public Transform target;

	void Update () {
	    if(target){
	        transform.LookAt(target.position);
	    }
	}
}
