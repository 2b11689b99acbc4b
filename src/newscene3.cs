/*
 * Hides four scene objects at Start. On each tap on beizi it shows the cloud at once and the other
 * three 4 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class newscene3 : MonoBehaviour {
	public GameObject AC;
	public GameObject TM;
	public GameObject BG;
	public GameObject Cloud;
	// Use this for initialization
	void Start () {
		// Find skips inactive objects, so these must be active when Start runs; they are hidden
		// right after.
		AC = GameObject.Find ("AC拥抱");
		BG = GameObject.Find ("BG银杏树");
		TM = GameObject.Find ("TM晨曦");
		Cloud = GameObject.Find ("云朵");
		AC.SetActive (false);
		BG.SetActive (false);
		TM.SetActive (false);
		Cloud.SetActive (false);
	}
	//射线检测
	public Ray _ray;
	public RaycastHit objhit;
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
				if(hit.name == "beizi" )
				{
					Cloud.SetActive(true);
					// Every tap starts another timer; later ones only re-activate objects that are
					// already shown.
					StartCoroutine(WaitAndPrint(4f));
				}
			}
		}
	}
	IEnumerator WaitAndPrint(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
		AC.SetActive (true);
		BG.SetActive (true);
		TM.SetActive (true);
	}
}
