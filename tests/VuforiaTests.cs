/*
 * Checks that the starter installs a VuforiaBehaviourComponentFactory, that the factory adds a
 * concrete ImageTargetBehaviour, and that DigitalEyewearBehaviour.Instance stays null until one is
 * added.
 */
using UnityEngine;
using Vuforia;
using Xunit;

public class VuforiaTests : World
{
    [Fact]
    public void StarterInstallsTheFactoryThatAddsConcreteBehaviours()
    {
        // Clearing Instance first means the type check proves the starter set it.
        BehaviourComponentFactory.Instance = null;
        new GameObject("Camera").AddComponent<ComponentFactoryStarterBehaviour>();
        Assert.IsType<VuforiaBehaviourComponentFactory>(BehaviourComponentFactory.Instance);

        GameObject target = new GameObject("ImageTarget");
        Assert.IsType<ImageTargetBehaviour>(BehaviourComponentFactory.Instance.AddImageTargetBehaviour(target));
        Assert.NotNull(target.GetComponent<ImageTargetBehaviour>());

        // The fresh world leaves no eyewear instance until one is added.
        Assert.Null(DigitalEyewearBehaviour.Instance);
        DigitalEyewearBehaviour eyewear = new GameObject("Eyewear").AddComponent<DigitalEyewearBehaviour>();
        Assert.Same(eyewear, DigitalEyewearBehaviour.Instance);
    }
}
