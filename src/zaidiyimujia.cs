/*
 * jiazai adds diyimuziyuan to the object named Camera, whose Start then sets up the cup sequence.
 */
using UnityEngine;

public class zaidiyimujia : MonoBehaviour {
	public GameObject _camera;
	void Start () {
		_camera = GameObject.Find ("Camera");
	}

	public void jiazai(){
		_camera.AddComponent<diyimuziyuan> ();
	}
}
