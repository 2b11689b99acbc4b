using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class diermuload : MonoBehaviour {
	public string _StrPathURL;
	// Use this for initialization
	void Awake()
	{
		_StrPathURL = "jar:file://" + Application.dataPath + "!/assets/";
	}
	void Start () {
		
		StartCoroutine (DownloadAssetBundles_jiazai(_StrPathURL+"secondanimation.assetbundle"));
	}
	IEnumerator DownloadAssetBundles_jiazai(string path)
	{
		WWW downloadAsset = new WWW (path);
		yield return downloadAsset;
		GameObject dropwater = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

		dropwater.transform.parent = GameObject.Find("ImageTarget").transform;
		dropwater.transform.localPosition = new Vector3(500,500,500);
		dropwater.transform.localRotation = Quaternion.Euler (0, 0, 0);
		dropwater.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
		downloadAsset.assetBundle.Unload(false);
	}
}
