/*
 * Plays this object's Animation when a tap or click lands on it. Each frame it casts a ray from
 * the touch or mouse position through the main camera and checks the hit by name. A match sets a
 * flag, which triggers Play in the same frame and is then cleared.
 */
using UnityEngine;

public class ClickPlayAnimation : MonoBehaviour
{

    private bool isPlayAnim;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Touches are read only on Android and iOS; every other platform uses the left mouse
        // button.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            foreach (Touch touch in Input.touches)
            {
                // Every touch is cast, but only touch zero's phase is checked, so a ray goes out
                // from each touch while touch zero has begun or moved.
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y, 0));
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                    {

                        //射线碰撞到的GameObject.name, 与当前GameObject.name相等
                        if (hit.collider.gameObject.name == gameObject.name)
                        {
                            isPlayAnim = true;
                            print("123");
                        }
                    }
                }
            }
        }else if (Input.GetMouseButtonDown(0))
        {

            //Input.mousePosition : 屏幕点击坐标位置
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                Debug.DrawLine(ray.origin, hit.point);

                //射线碰撞到的GameObject.name, 与当前GameObject.name相等
                if (hit.collider.gameObject.name == gameObject.name)
                {
                    isPlayAnim = true;
                    print("123");
                }
            }
        }

        if (isPlayAnim)
        {
            this.GetComponent<Animation>().Play();
            isPlayAnim = false;
        }
    }


}
