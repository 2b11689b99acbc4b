/*
 * Slides the object toward local (0, 0, 1.196) at 0.8 units per second. From 1.7 seconds on, it
 * also lifts it toward (0, 0.335, 1.196) at 1.6 units per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XJLappear : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        float step = 0.8f * Time.deltaTime;
        //移动
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(0f, 0f, 1.196f), step);
        // After 1.7 seconds both moves run every frame; the faster lift wins, so the object
        // settles at the raised point.
        StartCoroutine(WaitAndPrint(1.7f));
    }
    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        //移动
        float step = 1.6f * Time.deltaTime;
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(0, 0.335f, 1.196f), step);
    }
}
