/*
 * Runs the fourth act: Start places and scales the act root and the lizi clone, caches five
 * objects and hides all but fei. Clicks on named objects advance it: fei starts reveals of
 * aixinpen at 5.5 s and xinfeng at 7.5 s, xinfeng shows xinzhi, xinzhi hides it and sets
 * FirstTouchCup, and beizi then quits the application.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class alldisimudonghua : MonoBehaviour
{
    //点击事件
    public Ray _ray;
    public RaycastHit objhit;
    //纸团1
    public GameObject diudongxi;
    //飞飞
    public GameObject fei;
    //提示
    public GameObject tishi;
    //文字
    public GameObject text;
    //信的地址
    public GameObject xinfeng;
    //信纸
    public GameObject xinzhi;
    public GameObject aixinpen;
    //第一次触碰
    public bool FirstTouchCup;
    // Use this for initialization
    void Start()
    {
        GameObject.Find("第四幕(Clone)").transform.localPosition = new Vector3(0.02f, -0.5f, 0.5f);
        GameObject.Find("lizi(Clone)").transform.localPosition = new Vector3(0, -0.72f, 0);
        GameObject.Find("第四幕(Clone)").transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
        //第四幕飞飞
        fei = GameObject.Find("fei");
        fei.SetActive(true);
        // Find only returns active objects, so each one is looked up before being hidden.
        diudongxi = GameObject.Find("diuzhituan");
        diudongxi.SetActive(false);
        aixinpen = GameObject.Find("aixinpen");
        aixinpen.SetActive(false);
        //第四幕信纸
        xinfeng = GameObject.Find("xinfeng");
        xinfeng.SetActive(false);
        xinzhi = GameObject.Find("xinzhi");
        xinzhi.SetActive(false);
        //第一次触碰
        FirstTouchCup = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(_ray, out objhit, 100))
            {
                GameObject obj = objhit.collider.gameObject;
                Debug.DrawLine(_ray.origin, objhit.point, Color.red, 0.5f);
                Debug.Log("Hit objname:" + obj.name + "Hit objlayer:" + obj.layer);
                if (obj.name == "fei")
                {
                    // Hiding fei removes its collider from raycasts, so these coroutines start
                    // only once.
                    fei.SetActive(false);
                    diudongxi.SetActive(true);
                    //信纸
                    StartCoroutine(WaitAndPrint1(5.5f));
                    StartCoroutine(WaitAndPrint2(7.5f));

                }
                if (obj.name == "xinfeng")
                {
                    //点击信封显示信纸
                    xinzhi.SetActive(true);
                }
                if (obj.name == "xinzhi")
                {
                    xinzhi.SetActive(false);
                    FirstTouchCup = true;
                }
                if (obj.name == "beizi" && FirstTouchCup)
                {
                    // Application.Quit is ignored in the editor and only closes a built player.
                    Application.Quit();
                }
            }
        }
    }
    IEnumerator WaitAndPrint1(float waitTime)
    {
        //打开场景四物体
        yield return new WaitForSeconds(waitTime);
        aixinpen.SetActive(true);
    }
    IEnumerator WaitAndPrint2(float waitTime)
    {
        //打开场景四物体
        yield return new WaitForSeconds(waitTime);
        xinfeng.SetActive(true);
    }
}
