/*
 * Waits for a left click raycast onto beizi within 100 units and then loads Scene4 in place of
 * Scene3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class disanmu : MonoBehaviour
{
    //点击事件
    public Ray _ray;
    public RaycastHit objhit;
    //第一次触碰
    public bool FirstTouchCup;
    // Use this for initialization
    void Start()
    {
        // FirstTouchCup is never cleared here, so the first qualifying click switches scenes.
        FirstTouchCup = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            _ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(_ray, out objhit, 100))
            {
                GameObject obj = objhit.collider.gameObject;
                Debug.DrawLine(_ray.origin, objhit.point, Color.red, 0.5f);
                Debug.Log("Hit objname:" + obj.name + "Hit objlayer:" + obj.layer);
                if (obj.name == "beizi" && FirstTouchCup)
                {
                    //场景三天上点杯子加载
                    SceneManager.LoadScene("Scene4");
                    SceneManager.UnloadScene("Scene3");

                }
            }
        }
    }
}
