/*
 * Runs a tap-driven sequence on tagged scene objects. Start caches them by tag and hides three of
 * them. A tap on the diudongxi object hides it and tishi, spawns the diudongxi prefab, and shows
 * aixinpen after 14 seconds and xinfeng after 16. Tapping xinfeng shows xinzhi, and tapping xinzhi
 * hides it and sets FirstTouchCup. Only after that does a tap on the object named beizi quit the
 * app.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Raypickpick : MonoBehaviour
{
    public bool FirstTouchCup;
    public GameObject diudongxi;
    private GameObject diu;
    private GameObject tishi;
    private GameObject text;
    private GameObject xinfeng;
    private GameObject xinzhi;
    private GameObject aixinpen;


    // Use this for initialization
    void Start()
    {
        // FindGameObjectWithTag finds only active objects, so all six must be active when Start
        // runs; three are hidden afterwards.
        diu = GameObject.FindGameObjectWithTag("diudongxi");
        tishi = GameObject.FindGameObjectWithTag("tishi");
        text = GameObject.FindGameObjectWithTag("text");
        aixinpen = GameObject.FindGameObjectWithTag("aixinpen");
        xinfeng = GameObject.FindGameObjectWithTag("xinfeng");
        xinzhi = GameObject.FindGameObjectWithTag("xinzhi");
        xinfeng.SetActive(false);
        xinzhi.SetActive(false);
        aixinpen.SetActive(false);
        FirstTouchCup = false;

    }

    // Update is called once per frame
    void Update()
    {
        // GetMouseButtonDown is true only on the frame of the press, so one press casts one ray.
        if (Input.GetMouseButtonDown(0))
        {

            //Input.mousePosition : 屏幕点击坐标位置
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    Debug.DrawLine(ray.origin, hit.point);
                    GameObject hitObj = hit.collider.gameObject;
                    Debug.Log("click object name is " + hitObj.name);
                    if (hitObj.tag == "diudongxi")
                    {
                        diu.SetActive(false);
                        tishi.SetActive(false);
                        // Spawned at a fixed world position, not relative to the image target.
                        Instantiate(diudongxi, new Vector3(-2, 1, 1.6f), Quaternion.identity); //加载的位置
                        StartCoroutine(WaitAndPrint1(14f));
                        StartCoroutine(WaitAndPrint2(16f));
                    }

                    if (hitObj.tag == "xinfeng")
                    {
                        xinzhi.SetActive(true);
                    }
                    if (hitObj.tag == "xinzhi")
                    {
                        xinzhi.SetActive(false);
                        FirstTouchCup = true;
                    }
                    if (hitObj.name == "beizi" && FirstTouchCup)
                    {
                        Application.Quit();
                    }
                }
            }
        }
    }

    IEnumerator WaitAndPrint1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        aixinpen.SetActive(true);
    }

    IEnumerator WaitAndPrint2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        xinfeng.SetActive(true);
    }

}
