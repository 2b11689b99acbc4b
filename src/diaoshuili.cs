/*
 * Two seconds after the first frame, moves the object from wherever it is toward local (0.21,
 * -0.297, 1.03) at 1.7 units per second.
 */
using UnityEngine;
using System.Collections;

public class diaoshuili : MonoBehaviour
{

 
    // Update is called once per frame
    void Update()
    {

        StartCoroutine(WaitAndPrint(2f));
    }

    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        float step = 1.7f * Time.deltaTime;
        //移动
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(0.21f, -0.297f, 1.03f), step);
    }
}
