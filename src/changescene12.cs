/*
 * ChangeScene12 loads scene2 by name, replacing the current scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class changescene12 : MonoBehaviour {
    
    public void ChangeScene12()
    {
        SceneManager.LoadScene("scene2");
    }
}
