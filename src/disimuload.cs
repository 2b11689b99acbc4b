/*
 * Loads the disimu and huapen bundles the same way disanmuload loads its own. DISIMU and lizipen
 * each start a coroutine that waits for the WWW request, instantiates the main asset under
 * ImageTarget at local (500, 500, 500) with scale 0.6, and then unloads the bundle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class disimuload : MonoBehaviour
{
    public string _StrPathURL;

    void Awake()
    {
        _StrPathURL = "jar:file://" + Application.dataPath + "!/assets/";

    }
    public void DISIMU()
    {
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "disimu.assetbundle"));
    }
    public void lizipen()
    {
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "huapen.assetbundle"));
    }

    private IEnumerator DownloadAssetBundles_jiazai(string path)
    {
        WWW downloadAsset = new WWW(path);
        yield return downloadAsset;
        GameObject downAB = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

        // An active object named ImageTarget must exist when the load finishes, or Find returns
        // null and this line throws.
        downAB.transform.parent = GameObject.Find("ImageTarget").transform;
        downAB.transform.localPosition = new Vector3(500, 500, 500);
        downAB.transform.localRotation = Quaternion.Euler(0, 0, 0);
        downAB.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        // Unload(false) frees the bundle but leaves the instantiated object in place.
        downloadAsset.assetBundle.Unload(false);
    }
}
