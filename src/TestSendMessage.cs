/*
 * Builds a sample JSON payload at startup, shaped with the four scene sections that ReceiveJson
 * parses, and delivers it by method name to the object named Directional Light.
 */
using UnityEngine;

public class TestSendMessage : MonoBehaviour
{
    public string Jsonall;

    // Use this for initialization
    void Start()
    {
        //测试代码
        Jsonall = "{\"firstscene\":{\"sexman\":\"Piscesman.assetbundle\",\"sexwoman\":\"VirgoWoman.assetbundle\"},\"secondscene\":{\"action\":\"secondanimation.assetbundle\",\"background\":\"\"},\"thirdscene\":{\"background\":\"BGYinXing.assetbundle\",\"action\":\"ACHuge.assetbundle\",\"text\":\"\",\"time\":\"TMAfternoon.assetbundle\"},\"fourthscene\":{\"injection\":\"huapen.assetbundle\",\"text\":\"\"}}";

        // DontRequireReceiver suppresses the error when no component on that object has a
        // ReceiveJson method.
        GameObject.Find("Directional Light").SendMessage("ReceiveJson", Jsonall, SendMessageOptions.DontRequireReceiver);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
