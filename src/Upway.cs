/*
 * Moves the object at speed units per second toward local (-1.2, 0, 1.5) and stops there without
 * overshooting.
 */
using UnityEngine;

public class Upway : MonoBehaviour {

    public float speed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        float step = speed * Time.deltaTime;
        //移动
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(-1.2f, 0f, 1.5f), step);
    }
}
