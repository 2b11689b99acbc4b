/*
 * Checks the small behaviours one at a time. It covers button wiring to scene loads and quitting,
 * material fades, scripted motions, particle scaling, texture choice from a stored pick and
 * click-to-animate. Each test builds bare GameObjects with the component under test, advances time
 * through Host, and compares positions, colours or counts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Buttons, fades, motions and the other effects.</summary>
public class EffectsTests : World
{
    [Fact]
    public void ButtonsChangeSceneOrQuit()
    {
        // The buttons exist before the UI components start, and Host.Frame lets those components
        // start. Button then loads Scene4 and Button1 quits.
        Button next = new GameObject("Button").AddComponent<Button>();
        Button leave = new GameObject("Button1").AddComponent<Button>();
        GameObject ui = new GameObject("UI");
        ui.AddComponent<Changescene>();
        ui.AddComponent<quit>();
        Host.Frame();
        next.onClick.Invoke();
        Assert.Equal("Scene4", SceneManager.GetActiveScene().name);
        ui.AddComponent<changescene12>().ChangeScene12();
        Assert.Equal("scene2", SceneManager.GetActiveScene().name);
        leave.onClick.Invoke();
        // Quits are counted through Application.quitting in World's static constructor.
        Assert.Equal(1, quits);
        ui.AddComponent<applicationexit>().APPexit();
        Assert.Equal(2, quits);
    }

    static Material Faded<T>() where T : Component
    {
        GameObject faded = new GameObject(typeof(T).Name);
        // The Renderer is added before T, so T starts on an object that already has the material
        // returned here.
        Material material = faded.AddComponent<Renderer>().material;
        faded.AddComponent<T>();
        return material;
    }

    [Fact]
    public void FadesRiseAndTheBoundedOnesStop()
    {
        Material[] stopping = { Faded<BeiJTouMing>(), Faded<LogoTouMing>() };
        Material five = Faded<TouMing5>(), fourth = Faded<fouthtouming>(), sine = Faded<JianBian>();
        sine.color = new Color(0.2f, 0.4f, 0.6f, 1);
        Host.Run(5);
        // Five seconds in, alpha is expected to be Mathf.Sin(1.5f), about 0.997, to three
        // decimals.
        Assert.Equal(Mathf.Sin(1.5f), sine.color.a, 3);
        Host.Run(20);
        // After 25 s both bounded fades have stopped with _TintColor alpha between 0.3 and 0.302.
        foreach (Material material in stopping) Assert.InRange(material.GetColor("_TintColor").a, 0.3f, 0.302f);
        Assert.Equal(0.75f, five.GetColor("_TintColor").a, 2);
        Assert.Equal(0.5f, five.GetColor("_TintColor").r);
        // fouthtouming's alpha is expected at 2 after 25 s, above 1.
        Assert.Equal(2f, fourth.GetColor("_TintColor").a, 2);
        Assert.InRange(sine.color.a, 0, 0.01f);
        // The sine fade ends near alpha 0 and leaves the other channels as set, with green still
        // 0.4.
        Assert.Equal(0.4f, sine.color.g);
    }

    static Transform Moving<T>(float x, float y, float z) where T : Component
    {
        GameObject moving = new GameObject(typeof(T).Name);
        // The position is set before T is added, so T starts from it.
        moving.transform.localPosition = new Vector3(x, y, z);
        moving.AddComponent<T>();
        return moving.transform;
    }

    [Fact]
    public void MotionsMoveAndStopAtTheirTargets()
    {
        Transform floating = Moving<Floating1>(1, 1, 0), upway = Moving<Upway>(0, 0, 0), xjl = Moving<XJLappear>(0, 0, 0);
        Transform cloud1 = Moving<cloudfly1>(5, 5, 5), cloud2 = Moving<Cloudfly2>(5, 5, 5), cloud3 = Moving<Cloudfly3>(5, 5, 5);
        Transform fall = Moving<diaoshuili>(1, 1, 1), smoke = Moving<smokemove>(0, 0, 0);
        upway.GetComponent<Upway>().speed = 1;
        Host.Frame();
        // After one frame Floating1 is expected at 1 + cos(0.01) × 0.22 on x and y, about 1.21999.
        float swing = 1 + Mathf.Cos(0.01f) * 0.22f;
        Near(new Vector3(swing, swing, 0), floating.position);
        Host.Run(1.9f);
        Near(new Vector3(0, 0, 0), cloud1.localPosition);
        // About 1.9 s in, cloudfly1 is at the origin and diaoshuili has not yet moved from (1, 1,
        // 1).
        Near(new Vector3(1, 1, 1), fall.localPosition);
        Host.Run(10);
        // After 10 s more, every motion has stopped at its target, so these positions are end
        // points.
        Near(new Vector3(-1.2f, 0, 1.5f), upway.localPosition);
        Near(new Vector3(0, 0.335f, 1.196f), xjl.localPosition);
        Near(new Vector3(4, -0.297f, 2), cloud1.localPosition);
        Near(new Vector3(-4, -0.297f, 2), cloud2.localPosition);
        Near(new Vector3(4, -0.297f, -2), cloud3.localPosition);
        Near(new Vector3(0.21f, -0.297f, 1.03f), fall.localPosition);
        Near(new Vector3(0, 13, 0), smoke.localPosition);
    }

    [Fact]
    public void ParticlesScaleTexturesFollowThePickAndATapPlaysItsOwnAnimation()
    {
        GameObject pot = new GameObject("lizi"), sparks = new GameObject("sparks");
        sparks.transform.parent = pot.transform;
        ParticleSystem system = sparks.AddComponent<ParticleSystem>();
        system.startSize = 1;
        ParticleSystemRenderer trail = sparks.AddComponent<ParticleSystemRenderer>();
        trail.lengthScale = 2;
        trail.velocityScale = 3;
        // ScaleSize 2 doubles the child's values after one frame: startSize 1 to 2, lengthScale 2
        // to 4 and velocityScale 3 to 6.
        pot.AddComponent<lizisuoxian>().ScaleSize = 2;
        Host.Frame();
        Assert.Equal(2, system.startSize);
        Assert.Equal(4, trail.lengthScale);
        Assert.Equal(6, trail.velocityScale);

        Texture[] textures = Enumerable.Range(0, 8).Select(i => new Texture()).ToArray();
        // Dressed gives changematerial a child renderer and runs one frame, so the texture is
        // chosen before it returns.
        Renderer Dressed()
        {
            GameObject body = new GameObject("body"), part = new GameObject("part");
            part.transform.parent = body.transform;
            Renderer renderer = part.AddComponent<Renderer>();
            body.AddComponent<changematerial>().a = textures;
            Host.Frame();
            return renderer;
        }
        // With no pick stored the body takes textures[7]; with firstXZnan set to
        // Virgoman.assetbundle it takes textures[1].
        Assert.Same(textures[7], Dressed().material.mainTexture);
        PlayerPrefs.SetString("firstXZnan", "Virgoman.assetbundle");
        Assert.Same(textures[1], Dressed().material.mainTexture);

        Story.Stage();
        GameObject vase = Piece("vase", 0, 0);
        Animation animation = vase.AddComponent<Animation>();
        vase.AddComponent<ClickPlayAnimation>();
        Piece("other", 3, 0);
        Host.Frame();
        // A tap on another object must not start the vase's animation; only a tap on the vase
        // does.
        Story.Tap("other");
        Assert.False(animation.isPlaying);
        Story.Tap("vase");
        Assert.True(animation.isPlaying);
    }
}
