/*
 * Loads the story's content bundles from persistent storage and places each spawned object under
 * ImageTarget. Each PlayScene method reads the user's saved picks from PlayerPrefs, falling back
 * to default file names. It then sets how many loads to expect and starts one coroutine per
 * bundle. Each finished coroutine adds one to a shared counter. When the count reaches the
 * expected total, the counter resets and alldonghua.instance.FindAllThing is called once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadAB : MonoBehaviour {


    /// <summary>
    /// The base file URL is built in Awake, so the PlayScene methods must run after Awake.
    /// </summary>
    string _StrPathURL;
    public Transform OBJPosition;

    public string mfirstXZnan;
    public string mfirstXZnv;
    public string mthirdCloud;
    public string mthirdDH;
    public string mthirdBJ;
    public string mthirdSJ;
    public string mfourthOUT;
    /// <summary>
    /// Counts loads finished since the last reset. All running coroutines share it, and they run
    /// one at a time on the main thread.
    /// </summary>
    int downloadCount = 0;
    /// <summary>
    /// The number of loads the current PlayScene call expects, for example 4 for scene 1 and 9 for
    /// all scenes.
    /// </summary>
    int totalCount;
    

    bool finish;
    void Awake()
    {
        _StrPathURL = "file://" + Application.persistentDataPath + "/";
    }
    // Use this for initialization
    void Start () {
		
	}

    public void PlayScene1()
    {

        totalCount = 4;
        // The second argument is used only when nothing is saved under that key.
        mfirstXZnan = PlayerPrefs.GetString("firstXZnan","Piscesman.assetbundle");
        mfirstXZnv = PlayerPrefs.GetString("firstXZnv", "VirgoWoman.assetbundle");
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + "DYM.assetbundle"));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mfirstXZnan));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mfirstXZnv));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + "Cloud.assetbundle"));
    }

    public void PlayScene2()
    {

        // Starts no loads, so nothing is counted and FindAllThing is not called.
        totalCount = 0;
    }

    public void PlayScene3()
    {
        totalCount = 3;
        mthirdDH = PlayerPrefs.GetString("thirdDH", "ACHuge.assetbundle");
        mthirdBJ = PlayerPrefs.GetString("thirdBJ", "BGYingHua.assetbundle");
        mthirdSJ = PlayerPrefs.GetString("thirdSJ", "TMAfternoon.assetbundle");
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mthirdBJ));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mthirdDH));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mthirdSJ));
    }
    
    public void PlayScene4()
    {
        totalCount = 2;
        mfourthOUT = PlayerPrefs.GetString("fourthOUT", "huapen.assetbundle");
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + "disimu.assetbundle"));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mfourthOUT));
    }

    public void PlaySceneAll()
    {
        Debug.Log("我开始读取并且加载全部文件了！");
        Debug.Log("unity接受到的路径"+ _StrPathURL);
        // Nine bundles: three fixed files plus six chosen or default ones.
        totalCount = 9;
        mfirstXZnan = PlayerPrefs.GetString("firstXZnan", "Piscesman.assetbundle");
        mfirstXZnv = PlayerPrefs.GetString("firstXZnv", "VirgoWoman.assetbundle");
        mthirdDH = PlayerPrefs.GetString("thirdDH", "ACHuge.assetbundle");
        mthirdBJ = PlayerPrefs.GetString("thirdBJ", "BGYinXing.assetbundle");
        mthirdSJ = PlayerPrefs.GetString("thirdSJ", "TMAfternoon.assetbundle");
        mfourthOUT = PlayerPrefs.GetString("fourthOUT", "huapen.assetbundle");
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + "DYM.assetbundle"));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mfirstXZnan));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mfirstXZnv));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mthirdBJ));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mthirdDH));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mthirdSJ));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + "disimu.assetbundle"));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + mfourthOUT));
        StartCoroutine(DownLoadAssetBundles_jiazai(_StrPathURL + "Cloud.assetbundle"));
        Debug.Log("前面的九个线程程序我都正常进行了！");

    }


    IEnumerator DownLoadAssetBundles_jiazai(string path)
    {
        Debug.Log("我进入了线程，开始加载！");
        WWW downloadAsset = new WWW(path);
        Debug.Log("我已进行读取到path：" + path);
        yield return downloadAsset;
        Debug.Log("等待加载！");
        // The bundle's main asset must be a GameObject, or the cast throws.
        GameObject downAB = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);
        Debug.Log("加载文件到了场景中！");
        // These are set before parenting, while local equals world. Assigning parent keeps the
        // world position, so the object stays at world (500, 500, 500).
        downAB.transform.localPosition = new Vector3(500, 500, 500);
        downAB.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        downAB.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        downAB.transform.parent = GameObject.Find("ImageTarget").transform;
        downloadAsset.assetBundle.Unload(false);

        downloadCount = downloadCount + 1;
        Debug.Log("请求读取本地文件"+downloadCount);
        // With totalCount 3, the third finished load brings the count to 3 and sets finish. The
        // block below then resets the counter and calls FindAllThing.
        if(downloadCount== totalCount)
        {
            finish = true;              
        }
        if (finish)
        {
            downloadCount = 0;//重置
            finish = false; //重置
            alldonghua.instance.FindAllThing();
           
            
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
