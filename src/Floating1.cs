/*
 * Bobs the object diagonally around its starting world position by adding cos(radian) times radius
 * to both x and y each frame.
 */
using UnityEngine;

public class Floating1 : MonoBehaviour {

    public float perRadian = 0.01f; // 每一帧加的弧度
    public float radian = 0;  // 当前弧度
    public float radius = 0.22f; // 振幅
    private Vector3 oldPos;

    // Use this for initialization
    void Start () {

        oldPos = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        // The angle advances once per frame: at 0.01, one full cycle takes about 628 frames.
        radian += perRadian;
        float dy = Mathf.Cos(radian) * radius;
        transform.position = oldPos + new Vector3(dy, dy,0);
    }
}
