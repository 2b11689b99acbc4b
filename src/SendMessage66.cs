/*
 * On start, asks the object named Directional Light to run PlaySceneAll, with no error if nothing
 * there handles it.
 */
using UnityEngine;

public class SendMessage66 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject.Find("Directional Light").SendMessage("PlaySceneAll", SendMessageOptions.DontRequireReceiver);
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
