/*
 * Drives a tap sequence on the object named beizi. The first click shows diaoxia and hides dianji.
 * It then shows shuihua after 2 seconds and shanglai after 5. After 12 seconds it shows dianji
 * again and sets SecondTouchCup. Later clicks on beizi only hide dianji.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class diermudonghua : MonoBehaviour {

    public GameObject diaoxia;
    public GameObject shanglai;
    public GameObject dianji;
    public GameObject shuihua;
    public Ray _ray;
    public RaycastHit objhit;
    public bool FirstTouchCup;
    public bool SecondTouchCup;

    /// <summary>
    /// GameObject.Find returns only active objects, so all four must be active when Start runs;
    /// three are then hidden.
    /// </summary>
    void Start () {
        diaoxia = GameObject.Find("第二幕踢下水改部分");
        diaoxia.SetActive(false);
        shanglai = GameObject.Find("mofa1");
        shanglai.SetActive(false);
        dianji = GameObject.Find("点击杯子");
        dianji.SetActive(true);
        shuihua = GameObject.Find("水花");
        shuihua.SetActive(false);
        FirstTouchCup = true;
        SecondTouchCup = false;

    }

    // Update is called once per frame
    void Update () {
		if(Input.GetMouseButtonDown(0))
        {
            
            _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           
               
                // Only colliders within 100 units of the camera count.
                if (Physics.Raycast(_ray, out objhit, 100))     //从摄像机发射出的射线与物体有碰撞
                {
                GameObject hitObj = objhit.collider.gameObject; 
                Debug.DrawLine(_ray.origin, objhit.point, Color.red, 0.5f);
                    Debug.Log("Hit objname:" + hitObj.name + "Hit objlayer:" + hitObj.layer);
                    if (hitObj.name == "beizi"&&FirstTouchCup)
                {
                        // Cleared at once, so this branch runs only for the first click.
                        FirstTouchCup = false;
                        diaoxia.SetActive(true);
                        dianji.SetActive(false);
                        StartCoroutine(WaitAndPrint(2f));
                        StartCoroutine(WaitAndPrint1(5f));
                        StartCoroutine(WaitAndPrint2(12f));

                }
                // SecondTouchCup stays false until the 12-second coroutine runs, so the first
                // click never enters this branch.
                if (hitObj.name == "beizi" && SecondTouchCup)
                {
                        dianji.SetActive(false);
                }
                }
            
        }
	}

    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        shuihua.SetActive(true);
    }

    IEnumerator WaitAndPrint1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        shanglai.SetActive(true);
    }

    IEnumerator WaitAndPrint2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        dianji.SetActive(true);
        SecondTouchCup = true;
    }

}
