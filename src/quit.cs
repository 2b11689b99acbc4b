/*
 * Finds Button1 at start and subscribes a click handler that calls GoNextScene, which ignores its
 * argument and quits the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class quit : MonoBehaviour
{

    void Start()
    {
        GameObject btnObj = GameObject.Find("Button1");
        Button okb = btnObj.GetComponent<Button>();
       okb.onClick.AddListener(delegate () {
            this.GoNextScene(btnObj);
        });

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GoNextScene(GameObject NScene)
    {
        Application.Quit();
    }
}
