/*
 * Runs the whole story through Story.Main with the example JSON and a list of taps, capturing what
 * it prints. The output is checked for the on-screen lists at the start of acts 1, 3 and 4 and for
 * the quit at the end. A second test checks that the third tap after jiazai replaces alldonghua on
 * Camera with alldisanmudonghua.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The all-in-one story, from the Android message to the quit.</summary>
public class StoryTests : World
{
    [Fact]
    public void TheStartPlaysEachActToTheQuit()
    {
        // The first argument is the JSON path, and the rest are taps made in order.
        string output = Output(() => Story.Main(new[] { Path.Combine(Story.Root(), "example", "story.json"),
            "beizi", "beizi", "beizi", "beizi", "fei", "xinfeng", "xinzhi", "beizi" }));
        Assert.Contains("== on screen: 第一幕(Clone), 1魔法阵, beizi, 星座男(Clone), 星座女(Clone)\n", output);
        Assert.Contains("== on screen: BG(Clone), 01, 02, 03, 04, 05, 06, 11, beizi, AC(Clone), TM(Clone)\n", output);
        Assert.Contains("== on screen: 第四幕(Clone), fei, beizi, lizi(Clone)\n", output);
        // The last beizi tap ends the run, and quits counts it exactly once.
        Assert.EndsWith("== tap beizi\n== the app quit\n", output);
        Assert.Equal(1, quits);
    }

    [Fact]
    public void TheThirdTapRemovesTheAlldonghuaThatJiazaiAdded()
    {
        Story.BuildScene();
        GameObject light = GameObject.Find("Directional Light");
        // Unity's Object.Destroy is deferred to the frame's end, and Host.Frame runs it before
        // jiazai. This leaves only the alldonghua that jiazai adds.
        Object.Destroy(light.GetComponent<alldonghua>());
        adddonghua1 starter = light.AddComponent<adddonghua1>();
        Host.Frame();
        starter.jiazai();
        GameObject camera = GameObject.Find("Camera");
        Assert.NotNull(camera.GetComponent<alldonghua>());
        foreach (string tap in new[] { "beizi", "beizi", "beizi" })
        {
            // Ten seconds before each tap lets each step finish before beizi is tapped.
            Host.Run(10);
            Assert.True(Story.Tap(tap));
        }
        Assert.Null(camera.GetComponent<alldonghua>());
        Assert.NotNull(camera.GetComponent<alldisanmudonghua>());
    }
}
