/*
 * Maps the stored firstXZnan value to a texture index and applies a[i] to every direct child's
 * renderer at start.
 */
using UnityEngine;

public class changematerial : MonoBehaviour
{
    public int i;
	public Texture[] a;
	public string Pic;

    // Use this for initialization
    void Start()
    {
        //从注册表中获取数据，没有获取到就设置为默认文件名
        Pic = PlayerPrefs.GetString("firstXZnan", "Piscesman.assetbundle");
        //双鱼座
        if (Pic == "Piscesman.assetbundle")
        {
            i = 7;
        }
        //处女座
        if (Pic == "Virgoman.assetbundle")
        {
            i = 1;
        }

        foreach (Transform childTrans in this.gameObject.transform)
        {
            GameObject go = childTrans.gameObject;
            go.GetComponent<Renderer>().material.mainTexture = a[i];
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
