/*
 * Caches the object named Camera in Start; jiazai adds a disimuziyuan there, which begins that
 * component's tap handling.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class jiazaidisimu : MonoBehaviour
{
    public GameObject _camera;
    // Use this for initialization
    void Start()
    {
        _camera = GameObject.Find("Camera");
    }


    public void jiazai()
    {
        _camera.AddComponent<disimuziyuan>();
    }
}
