/*
 * Checks each act's story scripts from its own starting point. Each test builds a stage, adds the
 * act's loader and starter components, and advances time with Host.Run or Host.Frame. It taps
 * objects by name and asserts which named objects are found and which scene is active. Several
 * tests call Host.Reset partway through to run a second way into the same act. The quit counter in
 * World is reset only when a test begins, so later checks in the same test see the total so far.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The per-act story scripts, each from its own start.</summary>
public class ActTests : World
{
    /// <summary>The stage and an object with these scripts: a loader and its starter.</summary>
    static GameObject Loader(params System.Type[] scripts)
    {
        // The stage is built before any script is added, so the scripts start against a stage that
        // already exists.
        Story.Stage();
        GameObject loader = new GameObject("Loader");
        // Components are added in the order given, so a loader listed before its starter is added
        // first.
        foreach (System.Type script in scripts) loader.AddComponent(script);
        return loader;
    }

    /// <summary>
    /// Story.Tap reports whether a named object was hit; the message names what could not be
    /// tapped.
    /// </summary>
    static void Tap(string name) { Assert.True(Story.Tap(name), name + " is not on screen"); }

    static void Shows(params string[] names)
    {
        // GameObject.Find returns only active objects. Unity's bool conversion is false for null
        // or destroyed objects, so an inactive or destroyed object fails as hidden.
        foreach (string name in names) Assert.True(GameObject.Find(name), name + " is hidden");
    }

    /// <summary>
    /// At the checks against "" the tests expect an empty name here while no scene has been loaded
    /// yet.
    /// </summary>
    static string Scene() { return SceneManager.GetActiveScene().name; }

    [Fact]
    public void Act2OfTheWholeStoryHandsOnToAct3()
    {
        Loader(typeof(diermuload));
        // A tenth of a second is enough for the act's clone to exist, as the Find on the next line
        // expects.
        Host.Run(0.1f);
        GameObject act = GameObject.Find("第二幕(Clone)");
        // The animation script is attached straight to the clone, and Host.Frame lets it start
        // before the first tap.
        alldiermuziyuandonnghua script = act.AddComponent<alldiermuziyuandonnghua>();
        Host.Frame();
        Tap("beizi");
        Shows("第二幕踢下水改部分");
        Assert.NotNull(script.diaoxia.GetComponent<diaoshuili>());
        // The waits add up from the tap: 水花 by 2.1 s, mofa1 between 2.1 and 5.1 s, and 点击杯子
        // between 5.1 and 12.1 s.
        Host.Run(2.1f);
        Shows("水花");
        Assert.Null(GameObject.Find("mofa1"));
        Host.Run(3);
        Shows("mofa1");
        Assert.Null(GameObject.Find("点击杯子"));
        Host.Run(7);
        Shows("点击杯子");
        Tap("beizi");
        // The second tap hands on to act 3. Unity's overloaded equality makes the destroyed script
        // and act clone compare false.
        Assert.NotNull(GameObject.Find("Camera").GetComponent<alldisanmudonghua>());
        Assert.False(script);
        Assert.False(act);
    }

    [Fact]
    public void Act0ShowsTheStoryThenThePromptAt10Seconds()
    {
        // Play runs the same timeline for both starts; only the way the animation script gets
        // going differs.
        void Play(System.Action<GameObject> start)
        {
            GameObject loader = Loader(typeof(dilingmuload), typeof(dilingmujiazai));
            Host.Run(0.1f);
            start(loader);
            Host.Frame();
            Tap("beizi");
            Shows("1魔法阵");
            Assert.Null(GameObject.Find("Logo"));
            Host.Run(1.2f);
            Shows("Logo");
            // Logo is on at 1.2 s and gone by 3.2 s.
            Host.Run(2);
            Assert.Null(GameObject.Find("Logo"));
            Shows("1小精灵");
            Tap("beizi");
            Host.Run(2.3f);
            Shows("女上", "男上");
            Assert.Null(GameObject.Find("Logo"));
            Host.Run(1.3f);
            Shows("女下", "男下");
            Host.Run(1.2f);
            Shows("1小人出现");
            Assert.Null(GameObject.Find("提示"));
            // The waits after the first tap add up to 1.2 + 2 + 2.3 + 1.3 + 1.2 + 2.1 = 10.1 s, so
            // 提示 is still absent at 8.0 s and shown after 10.1 s.
            Host.Run(2.1f);
            Shows("提示", "确定");
        }
        // The first run starts through dilingmujiazai.jiazai; after Host.Reset, the second adds
        // dilingmudonghua1 directly and must give the same timeline.
        Play(loader => loader.GetComponent<dilingmujiazai>().jiazai());
        Host.Reset();
        Play(loader => loader.AddComponent<dilingmudonghua1>());
    }

    [Fact]
    public void Act1ShowsTheStoryAndItsThirdTapLoadsScene2()
    {
        Story.Stage();
        // Bare objects carry the names diyimudonghua looks for, so no loader is needed in this
        // half.
        foreach (string name in new[] { "1魔法阵", "Logo", "1小精灵", "1双鱼座上", "1处女座上", "1双鱼座下", "1处女座下", "1小人出现", "点击杯子", "smoke1", "smoke2" })
            new GameObject(name);
        // Piece puts beizi under ImageTarget with a BoxCollider, which Tap needs to hit it.
        Piece("beizi", 0, -2);
        new GameObject("Scene").AddComponent<diyimudonghua>();
        Host.Frame();
        Tap("beizi");
        Shows("1魔法阵");
        Host.Run(9.1f);
        Shows("1双鱼座上", "1处女座下", "1小人出现", "点击杯子");
        Tap("beizi");
        Shows("smoke1", "smoke2");
        Host.Run(3.6f);
        // 3.6 s after the second tap, 1双鱼座上 has been hidden, and only the third tap loads scene2.
        Assert.Null(GameObject.Find("1双鱼座上"));
        Tap("beizi");
        Assert.Equal("scene2", Scene());

        Host.Reset();
        GameObject loader = Loader(typeof(diyimuload), typeof(zaidiyimujia));
        Host.Run(0.1f);
        loader.GetComponent<zaidiyimujia>().jiazai();
        Host.Frame();
        Tap("beizi");
        Host.Run(9.1f);
        // Through the loader, the clone names 女上, 男下 and 1小人出现 are checked instead.
        Shows("女上", "男下", "1小人出现");
        Tap("beizi");
        Host.Run(3.6f);
        Assert.Null(GameObject.Find("女上"));
        // The second tap alone leaves no scene loaded.
        Assert.Equal("", Scene());
        Tap("beizi");
        Assert.Equal("scene2", Scene());
    }

    [Fact]
    public void Act2PlaysTheFallAndOnlyTheTapAfterThePromptLoadsScene3()
    {
        Loader(typeof(diermuload));
        Host.Run(0.1f);
        // The test places the act's clone at the origin before diermudonghua starts.
        GameObject.Find("第二幕(Clone)").transform.localPosition = new Vector3(0, 0, 0);
        diermudonghua act = new GameObject("Scene").AddComponent<diermudonghua>();
        Host.Frame();
        Tap("beizi");
        Shows("第二幕踢下水改部分");
        Assert.Null(GameObject.Find("点击杯子"));
        // 12.1 s covers the whole fall, so the splash, the magic and the prompt are all shown.
        Host.Run(12.1f);
        Shows("水花", "mofa1", "点击杯子");
        Tap("beizi");
        Assert.Null(GameObject.Find("点击杯子"));

        Host.Reset();
        GameObject loader = Loader(typeof(diermuload), typeof(diermuuse));
        Host.Run(0.1f);
        loader.GetComponent<diermuuse>().jiazai();
        Host.Frame();
        Tap("beizi");
        // A tap at 5 s, before the prompt, must not load scene3 or add a second diaoshuili, as
        // Assert.Single checks.
        Host.Run(5);
        Tap("beizi");
        Assert.Equal("", Scene());
        Assert.Single(GameObject.Find("Camera").GetComponent<diermuziyuandonghua>().diaoxia.GetComponentsInChildren<diaoshuili>());
        // 5 + 7.1 = 12.1 s, the same time at which the prompt appeared above, so this tap loads
        // scene3.
        Host.Run(7.1f);
        Tap("beizi");
        Assert.Equal("scene3", Scene());
    }

    [Fact]
    public void Act3TapsLoadScene4AndNewscene3ShowsTheCloudsFirst()
    {
        Story.Stage();
        Piece("beizi", 0, -1);
        new GameObject("Scene").AddComponent<disanmu>();
        Host.Frame();
        Tap("beizi");
        Assert.Equal("Scene4", Scene());

        Host.Reset();
        GameObject loader = Loader(typeof(disanmuload), typeof(disanjiazai));
        // HUA and RENWU load the clones before the run, and jiazai starts the act after it.
        loader.GetComponent<disanmuload>().HUA();
        loader.GetComponent<disanmuload>().RENWU();
        Host.Run(0.1f);
        loader.GetComponent<disanjiazai>().jiazai();
        Host.Frame();
        // The flower clone is expected at local (0, -0.56, 0.22) once the act has started.
        Near(new Vector3(0, -0.56f, 0.22f), GameObject.Find("hua(Clone)").transform.localPosition);
        Tap("beizi");
        Assert.Equal("Scene4", Scene());

        Host.Reset();
        Story.Stage();
        foreach (string name in new[] { "AC拥抱", "BG银杏树", "TM晨曦", "云朵" }) new GameObject(name);
        Piece("beizi", 0, -1);
        new GameObject("Scene").AddComponent<newscene3>();
        Host.Frame();
        Tap("beizi");
        Shows("云朵");
        // AC拥抱 is still absent at 3.9 s and shown by 4.1 s, so the reveal falls between the two.
        Host.Run(3.9f);
        Assert.Null(GameObject.Find("AC拥抱"));
        Host.Run(0.2f);
        Shows("AC拥抱", "BG银杏树", "TM晨曦");
    }

    [Fact]
    public void Act4QuitsOnBeiziOnlyAfterTheLetterIsRead()
    {
        GameObject loader = Loader(typeof(disimuload), typeof(jiazaidisimu));
        loader.GetComponent<disimuload>().DISIMU();
        Host.Run(0.1f);
        GameObject.Find("第四幕(Clone)").transform.localPosition = new Vector3(0, 0, 0);
        loader.GetComponent<jiazaidisimu>().jiazai();
        Host.Frame();
        Tap("beizi");
        // Tapping fei shows diuzhituan. The flower pot follows by 5.6 s, and the envelope only
        // after 2 s more.
        Tap("fei");
        Shows("diuzhituan");
        Host.Run(5.6f);
        Shows("aixinpen");
        Assert.Null(GameObject.Find("xinfeng"));
        Host.Run(2);
        Tap("xinfeng");
        Tap("xinzhi");
        Assert.Null(GameObject.Find("xinzhi"));
        // Tapping beizi quits only after the letter has been opened and tapped away.
        Assert.Equal(0, quits);
        Tap("beizi");
        Assert.Equal(1, quits);

        Host.Reset();
        Story.Stage();
        string[] tags = { "diudongxi", "tishi", "text", "aixinpen", "xinfeng", "xinzhi" };
        // Each piece is named and tagged alike, sitting at x = 0 to 5 on y = 2, so xinfeng is at
        // (4, 2, 0).
        for (int i = 0; i < tags.Length; i++) Piece(tags[i], i, 2).tag = tags[i];
        // xinzhi is moved to (4, 2, -1), onto xinfeng's spot, so the click at (4, 2, 0) below is
        // expected to reveal it.
        GameObject.Find("xinzhi").transform.localPosition = new Vector3(4, 2, -1);
        Piece("beizi", 0, -2);
        Raypickpick pick = new GameObject("Scene").AddComponent<Raypickpick>();
        // The Near check later expects a clone of this object, 纸团(Clone), at (-2, 1, 1.6).
        pick.diudongxi = new GameObject("纸团");
        Host.Frame();
        Tap("beizi");
        Tap("diudongxi");
        Assert.Null(GameObject.Find("tishi"));
        Near(new Vector3(-2, 1, 1.6f), GameObject.Find("纸团(Clone)").transform.position);
        Host.Run(14.1f);
        Shows("aixinpen");
        Assert.Null(GameObject.Find("xinfeng"));
        Host.Run(2);
        Host.Click(new Vector3(4, 2, 0), 2);
        Shows("xinzhi");
        Assert.False(pick.FirstTouchCup);
        Tap("xinzhi");
        // Host.Reset leaves quits alone, so the count goes on from 1: tapping xinzhi quits once
        // here, and beizi quits a second time.
        Assert.Equal(1, quits);
        Tap("beizi");
        Assert.Equal(2, quits);
    }
}
