/*
 * Drives the cup tap sequence of one story scene. Start caches named scene objects, hides the
 * fall, cat and splash, shows the tap prompt and enables Floating1 on seven objects. Each tap
 * casts a ray from the main camera. The first hit on beizi plays the fall and starts three timers,
 * and after the last timer another tap on beizi loads scene3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class diermuziyuandonghua : MonoBehaviour
{
    public GameObject diaoxia;//掉下水的整套动画
    public GameObject shanglai;//上来那个猫
    public GameObject dianji;//点击图片
    public GameObject shuihua;//水花

    public Ray _ray; //从摄像机发出到点击坐标的射线
    public RaycastHit objhit;//射线碰撞到的物体
    public bool FirstTouchCup;
    public bool SecondTouchCup;
    public bool ThirdTouchCup;
    void Start()
    {
        // Snaps the named clone to its parent's origin. If no active object has that name, Find
        // returns null and Start throws here.
        GameObject.Find("第二幕(Clone)").transform.localPosition = new Vector3(0, 0, 0);

        // Each object is found while still active and only then hidden, because GameObject.Find
        // skips inactive objects. The stored field is the only way to reach it later.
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


        GameObject.Find("01").GetComponent<Floating1>().enabled = true;
        GameObject.Find("02").GetComponent<Floating1>().enabled = true;
        GameObject.Find("03").GetComponent<Floating1>().enabled = true;
        GameObject.Find("04").GetComponent<Floating1>().enabled = true;
        GameObject.Find("05").GetComponent<Floating1>().enabled = true;
        GameObject.Find("06").GetComponent<Floating1>().enabled = true;
        GameObject.Find("11").GetComponent<Floating1>().enabled = true;


    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(_ray, out objhit, 100))
            {
                GameObject hitobj = objhit.collider.gameObject;
                Debug.DrawLine(_ray.origin, objhit.point, Color.red, 0.5f);
                Debug.Log("Hit objname:" + hitobj.name + "Hit objlayer:" + hitobj.layer);
                if (hitobj.name == "beizi" && FirstTouchCup)
                {
                    diaoxia.AddComponent<diaoshuili>();
                    FirstTouchCup = false;
                    diaoxia.SetActive(true);
                    dianji.SetActive(false);
                    // All three coroutines count from this same tap: the splash appears at 2 s,
                    // the cat at 5 s, and the prompt with SecondTouchCup at 12 s.
                    StartCoroutine(WaitAndPrint(2.0f));
                    StartCoroutine(WaitAndPrint1(5.0f));
                    StartCoroutine(WaitAndPrint2(12.0f));


                }

                // SecondTouchCup is set only by the 12 s timer and never cleared. So one tap after
                // that timer sets ThirdTouchCup, and the check below passes in the same frame and
                // loads scene3.
                if (hitobj.name == "beizi" && SecondTouchCup)
                {
                    dianji.SetActive(false);
                    ThirdTouchCup = true;
                }
                if (hitobj.name == "beizi" && ThirdTouchCup)
                {
                    SceneManager.LoadScene("scene3");
                    SceneManager.UnloadScene("Scene2");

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
