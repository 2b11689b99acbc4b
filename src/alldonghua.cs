/*
 * Drives a three-stage tap sequence on the cup object beizi, then hands off to alldisanmudonghua.
 * FindAllThing caches and hides the scene objects. Update raycasts each left click, and the three
 * flags choose which stage a hit runs. Stage one's timed coroutines reveal objects and arm stage
 * two. Stage two shows smoke and later arms stage three, and stage three swaps in the closing
 * objects and removes this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class alldonghua : MonoBehaviour{

	//射线检测
	public Ray _ray;
	public RaycastHit objhit;
	public GameObject MFZ;//魔法阵
	public GameObject _logo;
	public GameObject XJL;//小精灵
	public GameObject SY1;//双鱼1
	public GameObject CN1;//处女1
	public GameObject SY2;//双鱼2
	public GameObject CN2;//处女2
	public GameObject XR;//小人
	public GameObject dianji;
	public GameObject smoke1;
	public GameObject smoke2;
    public bool FirstTouchCup;//一键播放
    public bool SecondTouchCup;//二键播放
    public bool ThirdTouchCup;//三键播放
    public GameObject AC; //拥抱
	public GameObject TM;//晨曦
	public GameObject BG;//银杏
	public GameObject Cloud;//云

	public GameObject _camera;
	
	/// <summary>
	/// Set to the most recently started instance. FindAllThing is public and is not called within
	/// this class, so it has to be called from elsewhere before clicks are handled.
	/// </summary>
	public static alldonghua instance;
	void Start () 
	{
		Debug.Log("我已添加上动画1文件！");
		instance = this;
	}
    /// <summary>
    /// GameObject.Find skips inactive objects, so each lookup comes before its SetActive(false),
    /// and a second call would find nothing once they are hidden.
    /// </summary>
    public void FindAllThing()
    {
        _camera = GameObject.Find("Camera");
        GameObject.Find("星座女(Clone)").transform.localPosition = new Vector3(0,0,0);
        GameObject.Find("星座男(Clone)").transform.localPosition = new Vector3(0,0,0);
        GameObject.Find("第一幕(Clone)").transform.localPosition = new Vector3(0, 0, 0);
        MFZ = GameObject.Find("1魔法阵");
        MFZ.SetActive(false);
        _logo = GameObject.Find("Logo");
        _logo.SetActive(false);
        XJL = GameObject.Find("1小精灵");
        XJL.SetActive(false);
        XJL.AddComponent<XJLappear>();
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
        smoke1 = GameObject.Find("smoke1");
        smoke1.SetActive(false);
        smoke2 = GameObject.Find("smoke2");
        smoke2.SetActive(false);
        FirstTouchCup = true;
        SecondTouchCup = false;
        ThirdTouchCup = false;
        AC = GameObject.Find("AC(Clone)");
        BG = GameObject.Find("BG(Clone)");
        TM = GameObject.Find("TM(Clone)");
        Cloud = GameObject.Find("云朵(Clone)");
        // AC, BG, TM and Cloud stay hidden until stage three shows them.
        AC.SetActive(false);
        BG.SetActive(false);
        TM.SetActive(false);
        Cloud.SetActive(false);
    }
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetMouseButtonDown(0))
		{  
			//?将鼠标点击位置的屏幕坐标赋值给射线
			_ray = Camera.main.ScreenPointToRay( Input.mousePosition );
			//?发射射线
			if(Physics.Raycast( _ray , out objhit , 100 ))//?100是射线长度
			{
				//?获取射线击中的物体
				GameObject hit = objhit.collider.gameObject;
				Debug.DrawLine(_ray.origin,objhit.point,Color.red, 0.5f);
				Debug.Log("Hit objname:" + hit.name + "Hit objlayer:" + hit.layer);
				//?如果射线击中了指定的物体
				if(hit.name == "beizi" && FirstTouchCup )
				{
					// All six coroutines start on this click, so every delay counts from it: logo
					// at 1.1 s, XJL replaces the logo at 3 s, upper pair at 5.4 s, lower pair at
					// 6.7 s, XR and stage two at 7.9 s, hint at 9 s.
					MFZ.SetActive(true);
					dianji.SetActive(false);
					FirstTouchCup = false;
					StartCoroutine(WaitAndPrint1(1.1f));
					StartCoroutine(WaitAndPrint2(3f));
					StartCoroutine(WaitAndPrint3(5.4f));
					StartCoroutine(WaitAndPrint4(6.7f));
					StartCoroutine(WaitAndPrint5(7.9f));
                    StartCoroutine(WaitAndPrint6(9f));

                }
                if (hit.name == "beizi" && SecondTouchCup)
                {
                    // Cleared first so that taps during the 3.5 s smoke wait do nothing;
                    // WaitAndPrint7 arms stage three.
                    SecondTouchCup = false;
                    dianji.SetActive(false);
                    smoke2.SetActive(true);
                    smoke1.SetActive(true);
                    StartCoroutine(WaitAndPrint7(3.5f));
                }
                if (hit.name == "beizi" && ThirdTouchCup)
                {

                    _camera.AddComponent<alldisanmudonghua>();
                    // Destroy takes effect at the end of the frame, so the remaining lines still
                    // run.
                    Destroy(this);
                    Destroy(GameObject.Find("星座女(Clone)"));
                    Destroy(GameObject.Find("星座男(Clone)"));
                    Destroy(GameObject.Find("第一幕(Clone)"));
                    AC.SetActive(true);
                    BG.SetActive(true);
                    TM.SetActive(true);
                    Cloud.SetActive(true);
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
        // Stage two opens at 7.9 s but the hint returns only at 9 s, so a tap in between already
        // advances.
        SecondTouchCup = true;
    }
	IEnumerator WaitAndPrint6(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
        dianji.SetActive(true);
	}
    IEnumerator WaitAndPrint7(float waitTime)
    {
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
