/*
 * Each frame moves the object's local position toward (0, 13, 0) at 4 units per second.
 * MoveTowards never overshoots, so the object stops exactly there.
 */
using UnityEngine;
using Vuforia;

public class smokemove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        float step = 4 * Time.deltaTime;

        gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, new Vector3(0, 13, 0), step);

    }
}
