/*
 * Drives the first act as a three-stage sequence of clicks on beizi. Start caches eleven named
 * objects, hides all but the dianji prompt and sets only FirstTouchCup. The first click plays
 * timed reveals whose fifth step sets SecondTouchCup; the second click plays smoke and, 3.5 s
 * later, hides the figures and sets ThirdTouchCup; the third click loads scene2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class diyimudonghua : MonoBehaviour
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
    //烟雾
    public GameObject smoke1;
    public GameObject smoke2;
    //第一次接触杯子
    public bool FirstTouchCup;
    //第二次触碰
    public bool SecondTouchCup;
    //第三次触碰
    public bool ThirdTouchCup;

    // Use this for initialization
    void Start()
    {
        // Find only returns active objects, so each lookup comes before its hide.
        MFZ = GameObject.Find("1魔法阵");
        MFZ.SetActive(false);
        _logo = GameObject.Find("Logo");
        _logo.SetActive(false);
        XJL = GameObject.Find("1小精灵");
        XJL.SetActive(false);
        SY1 = GameObject.Find("1双鱼座上");
        SY1.SetActive(false);
        CN1 = GameObject.Find("1处女座上");
        CN1.SetActive(false);
        SY2 = GameObject.Find("1双鱼座下");
        SY2.SetActive(false);
        CN2 = GameObject.Find("1处女座下");
        CN2.SetActive(false);
        XR = GameObject.Find("1小人出现");
        XR.SetActive(false);
        dianji = GameObject.Find("点击杯子");
        dianji.SetActive(true);
        smoke1 = GameObject.Find("smoke1");
        smoke1.SetActive(false);
        smoke2 = GameObject.Find("smoke2");
        smoke2.SetActive(false);
        //第一次接触杯子
        FirstTouchCup = true;
        //第二次接触杯子
        SecondTouchCup = false;
        //第三次接触杯子
        ThirdTouchCup = false;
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
                if (obj.name == "beizi" && FirstTouchCup)
                {
                    //第一幕魔法阵转动
                    MFZ.SetActive(true);
                    dianji.SetActive(false);
                    // Cleared at once so that further clicks during the sequence cannot restart
                    // it.
                    FirstTouchCup = false;

                    // Delays count from this click: logo at 1.1 s, logo off and XJL at 3 s, CN1
                    // and SY1 at 5.4 s, CN2 and SY2 at 6.7 s, XR and SecondTouchCup at 7.9 s,
                    // dianji at 9 s.
                    StartCoroutine(WaitAndPrint1(1.1f));
                    StartCoroutine(WaitAndPrint2(3f));
                    StartCoroutine(WaitAndPrint3(5.4f));
                    StartCoroutine(WaitAndPrint4(6.7f));
                    StartCoroutine(WaitAndPrint5(7.9f));
                    StartCoroutine(WaitAndPrint6(9f));
                }
                // Each stage flag is cleared before a coroutine later sets the next one, so one
                // click never runs two stages. SecondTouchCup is set at 7.9 s, before dianji
                // returns at 9 s, so a click in that gap already advances and the 9 s step then
                // re-shows dianji.
                if (obj.name == "beizi" && SecondTouchCup)
                {
                    SecondTouchCup = false;
                    dianji.SetActive(false);
                    //播放烟雾动画
                    smoke2.SetActive(true);
                    smoke1.SetActive(true);
                    StartCoroutine(WaitAndPrint7(3.5f));
                }
          
                // ThirdTouchCup is set only by WaitAndPrint7 and does not depend on dianji being
                // visible.
                if (obj.name == "beizi" && ThirdTouchCup)
                {
                    //第二幕场景加载
                    SceneManager.LoadScene("scene2");
                    SceneManager.UnloadScene("Scene1");
                }
            }
        }
    }
    IEnumerator WaitAndPrint1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        _logo.SetActive(true);
    }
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
        SecondTouchCup = true;
    }
    IEnumerator WaitAndPrint6(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        dianji.SetActive(true);
    }
    /// <summary>
    /// Hides the figures, XJL and smoke2 but leaves smoke1 and MFZ active before enabling the final
    /// stage.
    /// </summary>
    IEnumerator WaitAndPrint7(float waitTime)
    {
        //隐藏小精灵
        yield return new WaitForSeconds(waitTime);
        SY1.SetActive(false);
        SY2.SetActive(false);
        CN1.SetActive(false);
        CN2.SetActive(false);
        XJL.SetActive(false);
        XR.SetActive(false);
        smoke2.SetActive(false);
        ThirdTouchCup = true;
    }
}
