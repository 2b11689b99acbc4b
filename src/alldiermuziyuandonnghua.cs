/*
 * Runs the second act: Start re-centres the act root, caches diaoxia, shanglai, dianji and
 * shuihua, shows only dianji and enables Floating1 on seven named objects. Left clicks are raycast
 * from the main camera, and clicks on beizi step through three flags: the first plays a timed
 * reveal, and a click after it ends hands off to alldisanmudonghua on the camera, destroying this
 * component and the act root.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class alldiermuziyuandonnghua : MonoBehaviour
{
    //点击杯子
    public GameObject diaoxia;
    public GameObject shanglai;
    public GameObject dianji;
    public GameObject shuihua;
    //点击事件
    public Ray _ray;
    public RaycastHit objhit;
    //第一次触碰
    public bool FirstTouchCup;
    //第二次触碰
    public bool SecondTouchCup;
    //第三次触发switch
    public bool ThirdTouchCup;
    //获取camera摄像头
    public GameObject _camera;
    // Use this for initialization
    void Start()
    {
        _camera = GameObject.Find("Camera");
        GameObject.Find("第二幕(Clone)").transform.localPosition = new Vector3(0, 0, 0);

        // Find only returns active objects, so each one is looked up before being hidden and kept
        // in a field for later reactivation.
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
        ThirdTouchCup = false;
        //开启动画
        GameObject.Find("01").GetComponent<Floating1>().enabled=true;
        GameObject.Find("02").GetComponent<Floating1>().enabled=true;
        GameObject.Find("03").GetComponent<Floating1>().enabled=true;
        GameObject.Find("04").GetComponent<Floating1>().enabled=true;
        GameObject.Find("05").GetComponent<Floating1>().enabled=true;
        GameObject.Find("06").GetComponent<Floating1>().enabled=true;
        GameObject.Find("11").GetComponent<Floating1>().enabled=true;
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

                    //第二幕场景
                    diaoxia.AddComponent<diaoshuili>();
                    FirstTouchCup = false;
                    diaoxia.SetActive(true);
                    dianji.SetActive(false);
                    // Delays count from this click: shuihua at 2 s, shanglai at 5 s, then dianji
                    // and SecondTouchCup at 12 s; beizi clicks before then match no branch.
                    StartCoroutine(WaitAndPrint(2f));
                    StartCoroutine(WaitAndPrint1(5f));
                    StartCoroutine(WaitAndPrint2(12f));


                }
                // The checks run in order on one click, so the click that sets ThirdTouchCup here
                // also passes the next check and hands off immediately.
                if (obj.name == "beizi" && SecondTouchCup)
                {
                    dianji.SetActive(false);
                    ThirdTouchCup = true;
                }
                //第三幕
                if (obj.name == "beizi" && ThirdTouchCup)
                {
                    // Destroying this component also stops its coroutines; Destroy takes effect at
                    // the end of the frame.
                    _camera.AddComponent<alldisanmudonghua>();
                    //销毁组件
                    //第二幕
                    Destroy(_camera.GetComponent("alldiermuziyuandonnghua"));
                    //第二幕
                    Destroy(GameObject.Find("第二幕(Clone)"));
                }
            }
        }
    }


    IEnumerator WaitAndPrint(float waitTime)
    {
        //打开场景二物体
        yield return new WaitForSeconds(waitTime);
        shuihua.SetActive(true);

    }
    IEnumerator WaitAndPrint1(float waitTime)
    {
        //打开场景二物体
        yield return new WaitForSeconds(waitTime);
        shanglai.SetActive(true);

    }
    IEnumerator WaitAndPrint2(float waitTime)
    {
        //打开场景二物体
        yield return new WaitForSeconds(waitTime);
        dianji.SetActive(true);
        //点击杯子
        SecondTouchCup = true;
    }

}
