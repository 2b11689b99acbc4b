/*
 * Puts the object at its local origin, then after two seconds moves it toward local (4, -0.297, 2)
 * at 1.7 units per second.
 */
using UnityEngine;
using System.Collections;

public class cloudfly1 : MonoBehaviour
{
    
    void Start()
    {
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {

        // Motion begins two seconds after the first frame.
        StartCoroutine(WaitAndPrint(2f));
    }

    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        float step = 1.7f * Time.deltaTime;
        //移动
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(4, -0.297f, 2), step);
    }
}
