/*
 * Adds every packed loader to one object, calls their load methods, runs two frames and checks the
 * clones parked under ImageTarget. DownloadAssetBundles is the one that places its clone at a
 * given transform instead.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The loaders of the bundles packed in the app, and dilingmuload's persistent ones.</summary>
public class LoaderTests : World
{
    [Fact]
    public void EachPackedLoaderParksItsClonesUnderImageTarget()
    {
        Story.Stage();
        GameObject loaders = new GameObject("Loaders");
        diyimuload first = loaders.AddComponent<diyimuload>();
        first.LoadVirgo();
        first.LoadPisces();
        loaders.AddComponent<diermuload>();
        dilingmuload zero = loaders.AddComponent<dilingmuload>();
        zero.LoadVirgo();
        zero.LoadPisces();
        disanmuload third = loaders.AddComponent<disanmuload>();
        third.HUA();
        third.RENWU();
        disimuload fourth = loaders.AddComponent<disimuload>();
        fourth.DISIMU();
        fourth.lizipen();
        loaders.AddComponent<loadAB>().DownLoadfirst();
        DownloadAssetBundles drop = loaders.AddComponent<DownloadAssetBundles>();
        // OBJPosition must be set before DownLoadPrefabs, which places the dropped clone from it.
        drop.OBJPosition = new GameObject("OBJPosition").transform;
        drop.OBJPosition.position = new Vector3(1, 2, 3);
        drop.DownLoadPrefabs();
        Host.Frame();
        Host.Frame();

        string[] parked = Parked();
        // 5 + 1 + 3 + 2 + 2 + 24 + 1 = 38 children under ImageTarget.
        Assert.Equal(5 + 1 + 3 + 2 + 2 + 24 + 1, parked.Length);
        // Pisces(Clone) appears twice, matching the two LoadPisces calls.
        Assert.Equal(2, parked.Count(n => n == "Pisces(Clone)"));
        Assert.Contains("第零幕(Clone)", parked);
        Assert.Contains("第二幕(Clone)", parked);
        Assert.Contains("fei(Clone)", parked);
        // 第三幕's clone is parked at local (500, 500, 500), while 第零幕's stays at the origin.
        Near(new Vector3(500, 500, 500), GameObject.Find("第三幕(Clone)").transform.localPosition);
        Near(new Vector3(0, 0, 0), GameObject.Find("第零幕(Clone)").transform.localPosition);
        Transform dropped = GameObject.Find("dropinwater(Clone)").transform;
        Near(new Vector3(1, 2, 3), dropped.position);
        // The dropped clone takes OBJPosition's world position (1, 2, 3) and a scale of 0.4.
        Near(new Vector3(0.4f, 0.4f, 0.4f), dropped.localScale);
    }
}
