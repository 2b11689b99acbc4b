/*
 * Caches the object named Camera at start; each call to jiazai then attaches another alldonghua
 * component to it.
 */
using UnityEngine;

public class adddonghua1 : MonoBehaviour {
    public GameObject _camera;
    // Use this for initialization
    void Start()
    {
        _camera = GameObject.Find("Camera");
    }

    void Update()
    {

    }
    public void jiazai()
    {
        _camera.AddComponent<alldonghua>();
    }
}
