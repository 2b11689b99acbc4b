/*
 * Runs the closing tap sequence of the story. Start caches five named objects, shows fei and hides
 * the rest; each is found before it is hidden because GameObject.Find skips inactive objects.
 * Tapping fei swaps it for diuzhituan and reveals aixinpen after 5.5 s and xinfeng after 7.5 s.
 * Tapping xinfeng shows xinzhi. Tapping xinzhi hides it and sets FirstTouchCup, and only after
 * that does a tap on beizi quit the application.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class disimuziyuan : MonoBehaviour
{
    public Ray _ray; //从摄像机发出到点击坐标的射线
    public RaycastHit objhit;//射线碰撞到的物体
    public GameObject diudongxi;
    public GameObject fei;
    public GameObject tishi;
    public GameObject text;
    public GameObject xinfeng;
    public GameObject xinzhi;
    public GameObject aixinpen;
    public bool FirstTouchCup;// 是否点击了杯子
    // Use this for initialization
    void Start()
    {
        fei = GameObject.Find("fei");
        fei.SetActive(true);
        diudongxi = GameObject.Find("diuzhituan");
        diudongxi.SetActive(false);
        aixinpen = GameObject.Find("aixinpen");
        aixinpen.SetActive(false);
        xinfeng = GameObject.Find("xinfeng");
        xinfeng.SetActive(false);
        xinzhi = GameObject.Find("xinzhi");
        xinzhi.SetActive(false);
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
                GameObject hitobj = objhit.collider.gameObject;
                Debug.DrawLine(_ray.origin, objhit.point, Color.red, 0.5f);
                Debug.Log("Hit objname:" + hitobj.name + "Hit objlayer:" + hitobj.layer);
                // Hiding fei also stops its collider from taking raycasts, so these timers start
                // once per visible fei.
                if (hitobj.name == "fei")
                {
                    fei.SetActive(false);
                    diudongxi.SetActive(true);
                    StartCoroutine(WaitAndPrint1(5.5f));
                    StartCoroutine(WaitAndPrint2(7.5f));

                }
                // No flag guards this, so each tap on xinfeng shows xinzhi again, and the letter
                // can be opened and closed repeatedly.
                if (hitobj.name == "xinfeng")
                {
                    xinzhi.SetActive(true);
                }
                if (hitobj.name == "xinzhi")
                {

                    xinzhi.SetActive(false);
                    // Set only here and never cleared, so beizi stays enabled for quitting after
                    // the first tap on xinzhi.
                    FirstTouchCup = true;
                }
                if (hitobj.name == "beizi" && FirstTouchCup)
                {
                    // Application.Quit closes the app on device; in the editor it does nothing.
                    Application.Quit();
                }

            }
        }
    }
    /// <summary>
    /// Both timers start on the same fei tap, so aixinpen appears 2 s before xinfeng.
    /// </summary>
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
