/*
 * Fades the material's alpha up and back down along a sine, reusing the RGB read in Start, and
 * stops updating once the sine turns negative.
 */
using UnityEngine;

public class JianBian : MonoBehaviour {
	private GameObject Myobj;
	private float r;
	private float g;
	private float b;
	// Use this for initialization
	void Start () {
		Myobj = this.gameObject;
		r = Myobj.GetComponent<Renderer>().material.color.r;
		g = Myobj.GetComponent<Renderer>().material.color.g;
		b = Myobj.GetComponent<Renderer>().material.color.b;
	}
	public float m;
	private float radian;
	private float perRadian = 0.01f;
	private float radius = 1f;
	public bool FirstBlack=true;
	// Update is called once per frame
	void Update () {
		// At 0.01 rad per frame, alpha peaks at 1 around frame 157 and is last set around frame
		// 314, just before the sine crosses zero.
		radian += perRadian;
		m = Mathf.Sin (radian)*radius;
		if (m >= 0&&FirstBlack) {
			Myobj.GetComponent<Renderer>().material.color = new Color (r, g, b, m);
		}
		if (m < 0) {
			FirstBlack = false;
		}
	}
}
