/*
 * Runs the third act: Start re-centres the AC, BG and TM clones, enables Floating1 on seven named
 * objects, caches the clones and the cloud clone, and schedules a reveal after 4 s. A left click
 * raycast onto beizi adds alldisimudonghua to the camera and destroys this component and the three
 * clones; FirstTouchCup is set true in Start and never cleared here, so the first such click hands
 * off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class alldisanmudonghua : MonoBehaviour
{
    //点击事件
    public Ray _ray;
    public RaycastHit objhit;
    public GameObject AC;
    public GameObject TM;
    public GameObject BG;
    public GameObject Cloud;
    //第一次触碰
    public bool FirstTouchCup;
    //获取camera摄像头
    public GameObject _camera;
    // Use this for initialization
    void Start()
    {
        _camera = GameObject.Find("Camera");
        GameObject.Find("AC(Clone)").transform.localPosition = new Vector3(0, 0, 0);
        GameObject.Find("BG(Clone)").transform.localPosition = new Vector3(0, 0, 0);
        GameObject.Find("TM(Clone)").transform.localPosition = new Vector3(0, 0, 0);
        FirstTouchCup = true;
        //开启动画
        GameObject.Find("01").GetComponent<Floating1>().enabled = true;
        GameObject.Find("02").GetComponent<Floating1>().enabled = true;
        GameObject.Find("03").GetComponent<Floating1>().enabled = true;
        GameObject.Find("04").GetComponent<Floating1>().enabled = true;
        GameObject.Find("05").GetComponent<Floating1>().enabled = true;
        GameObject.Find("06").GetComponent<Floating1>().enabled = true;
        GameObject.Find("11").GetComponent<Floating1>().enabled = true;
        AC = GameObject.Find("AC(Clone)");
        BG = GameObject.Find("BG(Clone)");
        TM = GameObject.Find("TM(Clone)");
        Cloud = GameObject.Find("云朵(Clone)");
        // If the handoff click comes within 4 s, this component is destroyed first and the reveal
        // never runs.
        StartCoroutine(WaitAndPrint(4f));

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
                    //场景四天上点杯子加载
                    _camera.AddComponent<alldisimudonghua>();
                    //销毁组件
                    //第三幕
                    Destroy(_camera.GetComponent("alldisanmudonghua"));
                    //第三幕
                    Destroy(GameObject.Find("AC(Clone)"));
                    Destroy(GameObject.Find("TM(Clone)"));
                    Destroy(GameObject.Find("BG(Clone)"));
                }
            }
        }
    }
    IEnumerator WaitAndPrint(float waitTime)
    {
        //打开场景三物体
        yield return new WaitForSeconds(waitTime);
        // Find located these three while they were active in Start, so this only matters if
        // something has deactivated them since.
        AC.SetActive(true);
        BG.SetActive(true);
        TM.SetActive(true);

    }
}
