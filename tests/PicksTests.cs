/*
 * Checks that the picks sent from the Android side are stored under fixed PlayerPrefs keys.
 * TestSendMessage and JsonTe, or PLAYERPRES, write the keys; LoadAB reads them back into its
 * m-fields, and its PlayScene methods park the chosen clones. The last tests check the parked
 * order, the hidden story objects and FirstTouchCup after all the loads.
 */
using UnityEngine;
using Xunit;

/// <summary>The picks from the Android side, stored, then loaded by LoadAB.</summary>
public class PicksTests : World
{
    [Fact]
    public void TestSendMessageSendsItsSampleAndJsonTeStoresEachPick()
    {
        new GameObject("Directional Light").AddComponent<JsonTe>();
        new GameObject("Android").AddComponent<TestSendMessage>();
        // One frame is enough for the sample to reach JsonTe and be stored under all seven keys.
        Host.Frame();
        // The default of null makes an unset key fail rather than match an empty string.
        Assert.Equal("Piscesman.assetbundle", PlayerPrefs.GetString("firstXZnan", null));
        Assert.Equal("VirgoWoman.assetbundle", PlayerPrefs.GetString("firstXZnv", null));
        Assert.Equal("secondanimation.assetbundle", PlayerPrefs.GetString("secondDH", null));
        Assert.Equal("ACHuge.assetbundle", PlayerPrefs.GetString("thirdDH", null));
        Assert.Equal("BGYinXing.assetbundle", PlayerPrefs.GetString("thirdBJ", null));
        Assert.Equal("TMAfternoon.assetbundle", PlayerPrefs.GetString("thirdSJ", null));
        Assert.Equal("huapen.assetbundle", PlayerPrefs.GetString("fourthOUT", null));
    }

    [Fact]
    public void AnEmptyConstellationIsLoggedAndNotTaken()
    {
        JsonTe json = new GameObject("Directional Light").AddComponent<JsonTe>();
        json.sexman = "Virgoman.assetbundle";
        // Every field in this JSON is empty, and Output captures what JsonTe prints.
        string log = Output(() => json.ReceiveJson("{\"firstscene\":{\"sexman\":\"\",\"sexwoman\":\"\"},\"secondscene\":{\"action\":\"\"},"
            + "\"thirdscene\":{\"background\":\"\",\"action\":\"\",\"text\":\"\",\"time\":\"\"},\"fourthscene\":{\"injection\":\"\",\"text\":\"\"}}"));
        Assert.Contains("没有解析出来男生星座", log);
        Assert.Contains("没有解析出来女生星座", log);
        // The empty names are logged, not taken: sexman keeps its earlier value, and that value is
        // what firstXZnan holds.
        Assert.Equal("Virgoman.assetbundle", json.sexman);
        Assert.Equal("Virgoman.assetbundle", PlayerPrefs.GetString("firstXZnan", null));
    }

    [Fact]
    public void PlayerpresStoresThePicksWhereLoadABReadsThem()
    {
        PLAYERPRES prefs = new GameObject("Android").AddComponent<PLAYERPRES>();
        prefs.RecordConstellationMan("Pisces.assetbundle");
        prefs.RecordConstellationWoman("Virgo.assetbundle");
        prefs.RecordAnimationSecond("dropinwater.assetbundle");
        prefs.RecordAnimationThird1("hua.assetbundle");
        prefs.RecordAnimationThird2("BGYingHua.assetbundle");
        prefs.RecordAnimationFourth("Cloud.assetbundle");
        LoadAB load = new GameObject("Directional Light").AddComponent<LoadAB>();
        load.PlaySceneAll();
        Assert.Equal("Pisces.assetbundle", load.mfirstXZnan);
        Assert.Equal("Virgo.assetbundle", load.mfirstXZnv);
        // secondDH is read straight from PlayerPrefs; no LoadAB field for it is checked.
        Assert.Equal("dropinwater.assetbundle", PlayerPrefs.GetString("secondDH", null));
        Assert.Equal("hua.assetbundle", load.mthirdDH);
        Assert.Equal("BGYingHua.assetbundle", load.mthirdBJ);
        Assert.Equal("Cloud.assetbundle", load.mfourthOUT);
    }

    [Fact]
    public void SendMessage66PlaysAllThePicksThenFindAllThingHidesTheStory()
    {
        Story.BuildScene();
        // The pref is set before the first frame, so LoadAB reads the new background into
        // mthirdBJ.
        PlayerPrefs.SetString("thirdBJ", "BGYingHua.assetbundle");
        Host.Frame();
        Assert.Equal("BGYingHua.assetbundle", GameObject.Find("Directional Light").GetComponent<LoadAB>().mthirdBJ);
        Host.Frame();
        // After the second frame the nine clones are parked in this exact order.
        Assert.Equal(new[] { "第一幕(Clone)", "星座男(Clone)", "星座女(Clone)", "BG(Clone)", "AC(Clone)", "TM(Clone)", "第四幕(Clone)", "lizi(Clone)", "云朵(Clone)" }, Parked());
        Near(new Vector3(500, 500, 500), GameObject.Find("第四幕(Clone)").transform.position);
        Near(new Vector3(0, 0, 0), GameObject.Find("第一幕(Clone)").transform.localPosition);
        Assert.Null(GameObject.Find("1魔法阵"));
        Assert.Null(GameObject.Find("云朵(Clone)"));
        // After every load, 1魔法阵 and the cloud clone are hidden and FirstTouchCup is set.
        Assert.True(alldonghua.instance.FirstTouchCup);
    }

    [Fact]
    public void EachPlaySceneLoadsItsDefaultsAndTheLastLoadCallsFindAllThing()
    {
        Story.Stage();
        GameObject light = new GameObject("Directional Light");
        LoadAB load = light.AddComponent<LoadAB>();
        light.AddComponent<alldonghua>();
        Host.Frame();
        load.PlayScene2();
        Host.Frame();
        // PlayScene2 parks nothing under ImageTarget.
        Assert.Empty(Parked());
        load.PlayScene4();
        Host.Frame();
        load.PlayScene3();
        Host.Frame();
        Assert.Equal("BGYingHua.assetbundle", load.mthirdBJ);
        // With no pref set, thirdBJ falls back to BGYingHua.assetbundle. PlayScene4's two clones
        // come before PlayScene3's three.
        Assert.Equal(new[] { "第四幕(Clone)", "lizi(Clone)", "BG(Clone)", "AC(Clone)", "TM(Clone)" }, Parked());
        load.PlayScene1();
        Host.Frame();
        // PlayScene1 adds four more for nine in all, then the story objects are hidden.
        Assert.Equal(9, Parked().Length);
        Assert.Null(GameObject.Find("1魔法阵"));
        Assert.Null(GameObject.Find("云朵(Clone)"));
    }
}
