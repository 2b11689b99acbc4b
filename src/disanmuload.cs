/*
 * Loads prefabs from asset bundles packed in the Android APK's assets folder. HUA and RENWU each
 * start the coroutine, which waits on the WWW request, instantiates the bundle's main asset under
 * ImageTarget at local (500, 500, 500) with scale 0.6, and then unloads the bundle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class disanmuload : MonoBehaviour
{
    public string _StrPathURL;

    void Awake()
    {
        _StrPathURL = "jar:file://" + Application.dataPath + "!/assets/";

    }
    public void HUA()
    {
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "hua.assetbundle"));
    }
    public void RENWU()
    {
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "disanmu.assetbundle"));
    }

    private IEnumerator DownloadAssetBundles_jiazai(string path)
    {
        WWW downloadAsset = new WWW(path);
        yield return downloadAsset;
        GameObject downAB = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

        downAB.transform.parent = GameObject.Find("ImageTarget").transform;
        downAB.transform.localPosition = new Vector3(500, 500, 500);
        downAB.transform.localRotation = Quaternion.Euler(0, 0, 0);
        downAB.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        // Unload(false) releases the bundle but keeps the instance already created from it alive.
        downloadAsset.assetBundle.Unload(false);
    }
}
