/*
 * Plays a timed reveal when the cup object beizi is tapped and ends by showing a confirmation
 * prompt. Start caches the objects and hides all of them except the tap hint. Update raycasts
 * clicks and, while the hint is visible, starts six coroutines whose delays all count from that
 * tap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class dilingmudonghua1 : MonoBehaviour {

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
	public GameObject dianji;//点击杯子
	public GameObject tishi;//二次确认
	public GameObject queding;//重新播放按钮


	/// <summary>
	/// Each Find runs before the matching SetActive(false), because GameObject.Find skips inactive
	/// objects.
	/// </summary>
	void Start () 
	{
		MFZ = GameObject.Find("1魔法阵");
		MFZ.SetActive(false);
		_logo = GameObject.Find("Logo");
		_logo.SetActive(false);
		XJL = GameObject.Find("1小精灵");
		XJL.SetActive(false);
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
		tishi = GameObject.Find ("提示");
		tishi.SetActive (false);
		queding = GameObject.Find ("确定");
		queding.SetActive (false);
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
				if(hit.name == "beizi" && dianji.activeSelf)
				{
					// The hint's own active state is the guard: hiding it blocks repeat taps, and
					// nothing in this class shows it again.
					MFZ.SetActive(true);
					dianji.SetActive(false);
					StartCoroutine(WaitAndPrint1(1.1f));
					StartCoroutine(WaitAndPrint2(3f));
					StartCoroutine(WaitAndPrint3(5.4f));
					StartCoroutine(WaitAndPrint4(6.7f));
					StartCoroutine(WaitAndPrint5(7.9f));
					// At 10 s, after XR appears at 7.9 s, the prompt tishi and its button queding
					// appear.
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
	}
	IEnumerator WaitAndPrint6(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
		// Unlike the other stages, this one re-enables neither the hint nor a stage flag, so
		// further taps do nothing.
		tishi.SetActive (true);
		queding.SetActive (true);
	}
 }
