/*
 * Caches the object named Camera in Start; jiazai adds a disanmuziyuan to it, which starts that
 * component's tap handling.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class disanjiazai : MonoBehaviour
{
    public GameObject _camera;
    // Use this for initialization
    void Start()
    {
        _camera = GameObject.Find("Camera");
    }

    public void jiazai()
    {
        _camera.AddComponent<disanmuziyuan>();
    }
}
