/*
 * Plays a timed opening: Start caches eleven named objects and hides all but the dianji prompt. A
 * left click raycast onto beizi while dianji is active turns on MFZ, hides dianji and starts six
 * coroutines that reveal the rest on a schedule. dianji is never shown again here, so the sequence
 * plays once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class dilingmudonghua : MonoBehaviour
{
    //点击事件
    public Ray _ray;
    public RaycastHit objhit;
    //魔法阵
    public GameObject MFZ;
    //Logo
    public GameObject _logo;
    //小精灵
    public GameObject XJL;
    //双鱼座上
    public GameObject SY1;
    //男上
    public GameObject CN1;
    //双鱼座下
    public GameObject SY2;
    //男下
    public GameObject CN2;
    //小人出现
    public GameObject XR;
    //点击
    public GameObject dianji;
    //提示
    public GameObject tishi;
    //确定
    public GameObject queding;

    // Use this for initialization
    void Start()
    {
        // Find only returns active objects, so every lookup happens before that object is hidden.
        MFZ = GameObject.Find("1魔法阵");
        MFZ.SetActive(false);
        _logo = GameObject.Find("Logo");
        _logo.SetActive(false);
        XJL = GameObject.Find("1小精灵");
        XJL.SetActive(false);
        // SY1 and SY2 are found under different names than in diyimudonghua, so the two scripts
        // need different hierarchies.
        SY1 = GameObject.Find("女上");
        SY1.SetActive(false);
        CN1 = GameObject.Find("男上");
        CN1.SetActive(false);
        SY2 = GameObject.Find("女下");
        SY2.SetActive(false);
        CN2 = GameObject.Find("男下");
        CN2.SetActive(false);
        XR = GameObject.Find("1小人出现");
        XR.SetActive(false);
        dianji = GameObject.Find("点击杯子");
        dianji.SetActive(true);
        tishi = GameObject.Find("提示");
        tishi.SetActive(false);
        queding = GameObject.Find("确定");
        queding.SetActive(false);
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
                // The prompt's active state is the only guard; hiding it below stops repeat clicks
                // from restarting the sequence.
                if (obj.name == "beizi" && dianji.activeSelf)
                {
                    //第一幕魔法阵转动
                    MFZ.SetActive(true);
                    dianji.SetActive(false);

                    // All delays count from this click: logo at 1.1 s, logo off and XJL at 3 s,
                    // CN1 and SY1 at 5.4 s, CN2 and SY2 at 6.7 s, XR at 7.9 s, tishi and queding
                    // at 10 s.
                    StartCoroutine(WaitAndPrint1(1.1f));
                    StartCoroutine(WaitAndPrint2(3f));
                    StartCoroutine(WaitAndPrint3(5.4f));
                    StartCoroutine(WaitAndPrint4(6.7f));
                    StartCoroutine(WaitAndPrint5(7.9f));
                    StartCoroutine(WaitAndPrint6(10f));
                }
            }
        }
    }
    IEnumerator WaitAndPrint1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        _logo.SetActive(true);
    }
    /// <summary>
    /// The logo therefore stays visible for 1.9 s, from 1.1 s to 3 s.
    /// </summary>
    IEnumerator WaitAndPrint2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        _logo.SetActive(false);
        XJL.SetActive(true);
    }
    IEnumerator WaitAndPrint3(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        CN1.SetActive(true);
        SY1.SetActive(true);
    }
    IEnumerator WaitAndPrint4(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        CN2.SetActive(true);
        SY2.SetActive(true);
    }
    IEnumerator WaitAndPrint5(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        XR.SetActive(true);
        //出现小人
    }
    /// <summary>
    /// Nothing in this component responds to tishi or queding once they are shown.
    /// </summary>
    IEnumerator WaitAndPrint6(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        tishi.SetActive(true);
        queding.SetActive(true);
    }
}
