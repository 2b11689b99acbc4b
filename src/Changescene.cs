/*
 * Sets up the object named Button so that a click loads Scene4 and unloads Scene3.
 */
using UnityEngine.SceneManagement;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class Changescene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
        // GameObject.Find returns null when no active object is named Button, so this scene must
        // contain one.
        GameObject btnObj = GameObject.Find("Button");         //点击加入事件函数
        Button button = btnObj.GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            GoNextScene(btnObj);
        });

    }

    // Update is called once per frame
    void Update () {
		
	}
    public void GoNextScene(GameObject NScene)
    {
        SceneManager.LoadScene("Scene4");
        SceneManager.UnloadScene("Scene3");
    }
}
