/*
 * Handles taps for the next story part once disanjiazai adds this component to the camera. Start
 * moves and scales the clones named hua(Clone) and 第三幕(Clone), so both must already be
 * instantiated and active. Otherwise Find returns null and Start throws. A tap whose ray hits an
 * object named beizi within 100 units loads Scene4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
/*点击杯子后图片动画*/

public class disanmuziyuan : MonoBehaviour
{
    public Ray _ray; //从摄像机发出到点击坐标的射线
    public RaycastHit objhit;//射线碰撞到的物体
    public GameObject hua;//点击树干使其倒落的动画、
    public GameObject yongbao;//树干长出水龙头和杯子动画
    public GameObject snow;//树干上面的设计
    public bool FirstTouchCup;// 是否点击了杯子

    // Use this for initialization
    void Start()
    {
        GameObject.Find("hua(Clone)").transform.localPosition = new Vector3(0, -0.56f, 0.22f);
        GameObject.Find("hua(Clone)").transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

        GameObject.Find("第三幕(Clone)").transform.localPosition = new Vector3(0, 0, -0.4f);
        // FirstTouchCup is set true here and never cleared, so the very first tap on beizi changes
        // scene.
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
                GameObject hitobj = objhit.collider.gameObject;
                Debug.DrawLine(_ray.origin, objhit.point, Color.red, 0.5f);
                Debug.Log("Hit objname:" + hitobj.name + "Hit objlayer:" + hitobj.layer);

                if (hitobj.name == "beizi" && FirstTouchCup)
                {
                    SceneManager.LoadScene("Scene4");
                    SceneManager.UnloadScene("Scene3");
                }

            }
        }
    }
}
