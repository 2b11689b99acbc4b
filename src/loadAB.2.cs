/*
 * Loads a fixed list of asset bundles from StreamingAssets in the APK when DownLoadfirst is
 * called, instantiating each bundle's main asset under ImageTarget. Nothing loads at Awake or
 * Start; Awake only builds the base path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class loadAB : MonoBehaviour {
	
	public string _StrPathURL;
	void Awake()
	{
		_StrPathURL = "jar:file://" + Application.dataPath + "!/assets/";

    }

    public void DownLoadfirst()
    {
        // All 24 coroutines start in the same frame and run concurrently, so the completion order,
        // and with it the instantiation order, is not fixed.
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "chunvshang.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "chunvxia.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "shuangyushang.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "shuangyuxia.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "Logo.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "smoke1.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "smoke2.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "dianjibeizi.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "mofazhen.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "xiaojingling.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "xiaorenchuxian.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "2HUGE.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "2SH.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "2TXS.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "DJBZ.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "3HUGE.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "3SNOW.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "3HUA.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "diudongxi.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "aixinpen.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "tishi.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "xinfeng.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "xinzhi.assetbundle"));
        StartCoroutine(DownloadAssetBundles_jiazai(_StrPathURL + "fei.assetbundle"));

    }
  
    /// <summary>
    /// 下载 AssetBundle
    /// </summary>
    IEnumerator DownloadAssetBundles_jiazai(string path)
    {
        WWW downloadAsset = new WWW (path);
        yield return downloadAsset;
        // If a file cannot be read, assetBundle holds no bundle and this coroutine stops with an
        // exception while the other loads continue.
        GameObject downAB = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

        // Assigning parent keeps the world pose, so local rotation and scale are adjusted to
        // ImageTarget; unlike the other loaders, they are not reset afterwards.
        downAB.transform.parent = GameObject.Find("ImageTarget").transform;
        downAB.transform.localPosition = new Vector3(500,500,500);
        // Unload(false) releases the bundle but keeps the instance just created, so the same file
        // can be loaded again later.
        downloadAsset.assetBundle.Unload(false);
    }
}
