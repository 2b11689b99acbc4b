/*
 * Puts the object at its local origin, then after two seconds moves it toward local (-4, -0.297,
 * 2) at 1.7 units per second.
 */
using UnityEngine;
using System.Collections;

public class Cloudfly2 : MonoBehaviour
{
    void Start()
    {
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {

        StartCoroutine(WaitAndPrint(2f));
    }

    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        // The target is about 4.5 units from the origin, so the move takes roughly 2.6 seconds.
        float step = 1.7f * Time.deltaTime;
        //移动
        this.gameObject.transform.localPosition = Vector3.MoveTowards(this.gameObject.transform.localPosition, new Vector3(-4, -0.297f, 2), step);
    }
}
