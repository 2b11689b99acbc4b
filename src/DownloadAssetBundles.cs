/*
 * Loads a bundle packed inside the application, spawns its main asset at OBJPosition and attaches
 * it to the object named ImageTarget.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DownloadAssetBundles : MonoBehaviour
{

    string _StrPathURL;

    public Transform OBJPosition;
    void Awake()
    {
        // A jar: URL that points into the assets folder of the Android package, whose path
        // Application.dataPath gives on that platform.
        _StrPathURL = "jar:file://" + Application.dataPath + "!/assets/";
    }

    public void DownLoadPrefabs()
    {
        StartCoroutine(DownloadAssetBundles_Prefabs(_StrPathURL + "dropinwater.assetbundle"));
    }

    IEnumerator DownloadAssetBundles_Prefabs(string path)
    {
        WWW downloadAsset = new WWW(path);
        yield return downloadAsset;
        GameObject dropwater = (GameObject)Instantiate(downloadAsset.assetBundle.mainAsset);

        dropwater.transform.position = OBJPosition.transform.position;
        dropwater.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
        dropwater.transform.parent = GameObject.Find("ImageTarget").transform;   //夸夸一个父物体，这是AR应用的基础，不燃就找不到你的位置目标！Vuforia方法
        // Unloading with false frees the bundle data but keeps the spawned copy alive.
        downloadAsset.assetBundle.Unload(false);
    }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
