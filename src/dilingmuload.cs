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
		GameObject dropwater = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

		dropwater.transform.parent = GameObject.Find("ImageTarget").transform;
		dropwater.transform.localPosition = new Vector3(0,0,0);
		dropwater.transform.localRotation = Quaternion.Euler (0, 0, 0);
		dropwater.transform.localScale = new Vector3(1,1,1);
		downloadAsset.assetBundle.Unload(false);
	}
}
