using UnityEngine;

public class JianBian : MonoBehaviour {
	private GameObject Myobj;
	private float a;
	private float b;
	private float c;
	// Use this for initialization
	void Start () {
		Myobj = this.gameObject;
		a = Myobj.GetComponent<Renderer>().material.color.r;
		b = Myobj.GetComponent<Renderer>().material.color.g;
		c = Myobj.GetComponent<Renderer>().material.color.b;
	}
	public float m;
	private float radian;
	private float perRadian = 0.01f;
	private float radius = 1f;
	public bool FirstBlack=true;
	// Update is called once per frame
	void Update () {
		radian += perRadian;
		m = Mathf.Sin (radian)*radius;
		if (m >= 0&&FirstBlack) {
			Myobj.GetComponent<Renderer>().material.color = new Color (a, b, c, m);
		}
		if (m < 0) {
			FirstBlack = false;
		}
	}
}
