/*
 * Loads zeroanimation at Start, and Virgo or Pisces on request, from the app's persistent data
 * folder. Each instance is placed at ImageTarget's local origin at unit scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dilingmuload : MonoBehaviour {
	public string _StrPathURL;
	void Awake()
	{
		_StrPathURL = "file://" + Application.persistentDataPath + "/";

	}
    public void LoadVirgo(){
		StartCoroutine (DownloadAssetBundles_jiazai(_StrPathURL+"Virgo.assetbundle"));
	}
	public void LoadPisces(){
		StartCoroutine (DownloadAssetBundles_jiazai(_StrPathURL+"Pisces.assetbundle"));
	}
	void Start()
	{
		StartCoroutine (DownloadAssetBundles_jiazai(_StrPathURL+"zeroanimation.assetbundle"));
	}
	IEnumerator DownloadAssetBundles_jiazai(string path)
	{
		WWW downloadAsset = new WWW (path);
		yield return downloadAsset;
		GameObject downAB = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

		downAB.transform.parent = GameObject.Find("ImageTarget").transform;
		downAB.transform.localPosition = new Vector3(0,0,0);
		downAB.transform.localRotation = Quaternion.Euler (0, 0, 0);
		downAB.transform.localScale = new Vector3(1,1,1);
		downloadAsset.assetBundle.Unload(false);
	}
}
