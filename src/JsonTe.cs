/*
 * Parses a JSON message with firstscene to fourthscene sections into public string fields and
 * writes most of them to PlayerPrefs under fixed keys for later scenes to read. ReceiveJson takes
 * one string, so it can be invoked by name through SendMessage, as TestSendMessage does. Start and
 * Update are empty, so all work happens once per received message.
 */
using UnityEngine;
using LitJson;

public class JsonTe : MonoBehaviour
{
    //解析特效进入场景1
    //男生星座
    public string sexman;
    //女生星座
    public string sexwoman;
    //场景2动画
    public string SecondAction;
    //场景3背景
    public string Thirdbackground;
    //场景3动画
    public string Thirdaction;
    //场景3时间
    public string Thirdtime;
    //场景3文字
    public string Thirdtext;
    //场景4效果
    public string FourthInjection;
    //场景4文字
    public string FourthText;


    public void ReceiveJson(string str)
    {
        // An empty message returns before parsing, leaving the fields and the stored prefs as they
        // were.
        if (str == string.Empty)
        {
            Debug.Log("我没有接受到android端的消息！No Message!!!");
            return;
        }
        else
        {
            Debug.Log("unity已经接受到Json消息了：" + str);
        }
        //jsondata中应该有所有的数据内容
        JsonData jd = JsonMapper.ToObject(str);
        //根节点的名字
        JsonData Tstr = jd["firstscene"];
        if (Tstr != null)
        {
            // sexman and sexwoman are assigned only when non-empty, so an empty value keeps the
            // previous message's or the Inspector's value, and that older value is what gets
            // stored below.
            if ((string)Tstr["sexman"] == string.Empty)
            {
                Debug.Log("没有解析出来男生星座");
            }
            else
            {
                sexman = (string)Tstr["sexman"];
                Debug.Log("sexman星座男生：" + sexman);
            }

            if ((string)Tstr["sexwoman"] == string.Empty)
            {
                Debug.Log("没有解析出来女生星座");
            }
            else
            {
                sexwoman = (string)Tstr["sexwoman"];
                Debug.Log("sexman星座女生：" + sexwoman);
            }
        }
        //secondscene
        JsonData Qstr = jd["secondscene"];
            // The remaining sections are cast straight into fields with no emptiness checks, so
            // empty strings are kept as they come.
            SecondAction = (string)Qstr["action"];
        //thirdscene
        JsonData Wstr = jd["thirdscene"];
        Thirdbackground = (string)Wstr["background"];
        Thirdaction = (string)Wstr["action"];
        Thirdtime = (string)Wstr["time"];
        Thirdtext = (string)Wstr["text"];
        //fourthscene
        JsonData Estr = jd["fourthscene"];
        FourthInjection = (string)Estr["injection"];
        FourthText = (string)Estr["text"];
        //把数据写入注册表
        if (sexman == string.Empty)
        {
            Debug.Log("没有接受到Json值：No Message!!!");
        }
        else
        {
            Debug.Log("这是一个测试，男生的星座为：" + sexman);
        }
        // These keys are the contract with readers; changematerial reads firstXZnan and falls back
        // to a default when the key is absent.
        PlayerPrefs.SetString("firstXZnan", sexman);
        PlayerPrefs.SetString("firstXZnv", sexwoman);
        PlayerPrefs.SetString("secondDH", SecondAction);
        PlayerPrefs.SetString("thirdDH", Thirdaction);
        PlayerPrefs.SetString("thirdBJ", Thirdbackground);
        PlayerPrefs.SetString("thirdSJ", Thirdtime);
        PlayerPrefs.SetString("fourthOUT", FourthInjection);

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
