/*
 * Stand-in of Vuforia, made to run these scripts without it: the abstract behaviours that the
 * project's concrete ones derive from, the FactorySetter attribute and the component factory.
 * No camera is tracked.
 */
using System;
using UnityEngine;

namespace Vuforia
{
    public abstract class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }

    public abstract class CloudRecoAbstractBehaviour : MonoBehaviour { }

    public abstract class CylinderTargetAbstractBehaviour : MonoBehaviour { }

    public abstract class DeviceTrackerAbstractBehaviour : MonoBehaviour { }

    public abstract class DigitalEyewearAbstractBehaviour : MonoBehaviour { }

    public abstract class HideExcessAreaAbstractBehaviour : MonoBehaviour { }

    public abstract class ImageTargetAbstractBehaviour : MonoBehaviour { }

    [AttributeUsage(AttributeTargets.Method)]
    public class FactorySetter : Attribute { }

    /// <summary>Adds the concrete behaviour of each kind to an object.</summary>
    public interface IBehaviourComponentFactory
    {
        BackgroundPlaneAbstractBehaviour AddBackgroundPlaneBehaviour(GameObject gameObject);
        CloudRecoAbstractBehaviour AddCloudRecoBehaviour(GameObject gameObject);
        CylinderTargetAbstractBehaviour AddCylinderTargetBehaviour(GameObject gameObject);
        DeviceTrackerAbstractBehaviour AddDeviceTrackerBehaviour(GameObject gameObject);
        DigitalEyewearAbstractBehaviour AddDigitalEyewearBehaviour(GameObject gameObject);
        HideExcessAreaAbstractBehaviour AddHideExcessAreaBehaviour(GameObject gameObject);
        ImageTargetAbstractBehaviour AddImageTargetBehaviour(GameObject gameObject);
    }

    public static class BehaviourComponentFactory
    {
        public static IBehaviourComponentFactory Instance { get; set; }
    }
}
