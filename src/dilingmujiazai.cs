/*
 * jiazai adds dilingmudonghua to the object named Camera, which Start finds.
 */
using UnityEngine;

public class dilingmujiazai : MonoBehaviour {
	public GameObject _camera;
	void Start () {
		_camera = GameObject.Find ("Camera");
	}

	public void jiazai(){
		_camera.AddComponent<dilingmudonghua> ();
	}
}
