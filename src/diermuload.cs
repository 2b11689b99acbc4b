/*
 * Loads one bundle at Start from the app's packaged assets and parks its instance under
 * ImageTarget at (500,500,500), scaled to 0.6.
 */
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
		GameObject downAB = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

		downAB.transform.parent = GameObject.Find("ImageTarget").transform;
		downAB.transform.localPosition = new Vector3(500,500,500);
		downAB.transform.localRotation = Quaternion.Euler (0, 0, 0);
		downAB.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
		// Unload(false) frees the bundle but keeps the instantiated object.
		downloadAsset.assetBundle.Unload(false);
	}
}
