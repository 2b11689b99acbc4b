/*
 * Puts the object at its local origin, then after two seconds moves it toward local (4, -0.297,
 * -2) at 1.7 units per second.
 */
using UnityEngine;
using System.Collections;

public class Cloudfly3 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {

        // Every frame queues a step that runs two seconds later, so the motion starts two seconds
        // in.
        StartCoroutine(WaitAndPrint(2f));
    }

    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        float step = 1.7f * Time.deltaTime;
        //移动
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(4, -0.297f, -2), step);
    }
}
