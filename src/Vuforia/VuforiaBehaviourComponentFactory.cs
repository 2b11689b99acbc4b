/*
 * Supplies the concrete Vuforia behaviour classes used by scene components, each an empty subclass
 * of its abstract base, plus a starter that installs the component factory. On Awake,
 * ComponentFactoryStarterBehaviour reflects over its own instance methods and invokes each one
 * marked FactorySetter. That is how SetBehaviourComponentFactory runs and assigns a new
 * VuforiaBehaviourComponentFactory to BehaviourComponentFactory.Instance.
 */
namespace Vuforia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using UnityEngine;
    using UnityEngine.VR;

    public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour
    {

    }

    public class CloudRecoBehaviour : CloudRecoAbstractBehaviour
    {

    }

    public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour
    {

    }


    public class DeviceTrackerBehaviour : DeviceTrackerAbstractBehaviour
    {

    }


    public class DigitalEyewearBehaviour : DigitalEyewearAbstractBehaviour
    {
        private static DigitalEyewearBehaviour mDigitalEyewearBehaviour = null;

        /// <summary>
        /// Lazily finds the first active DigitalEyewearBehaviour in the loaded scenes and caches
        /// it. If none exists, the result is null and the search repeats on the next access.
        /// </summary>
        public static DigitalEyewearBehaviour Instance
        {
            get
            {
                if (mDigitalEyewearBehaviour == null)
                {
                    mDigitalEyewearBehaviour = FindObjectOfType<DigitalEyewearBehaviour>();
                }
                return mDigitalEyewearBehaviour;
            }
        }
    }


    public class HideExcessAreaBehaviour : HideExcessAreaAbstractBehaviour
    {

    }


    public class ImageTargetBehaviour : ImageTargetAbstractBehaviour
    {

    }


    public class ComponentFactoryStarterBehaviour : MonoBehaviour
    {
        #region UNITY_MONOBEHAVIOUR_METHODS

        void Awake()
        {
            // DeclaredOnly limits the scan to methods written on this type, so inherited
            // MonoBehaviour members are skipped. Non-public methods come first in the list, then
            // public ones.
            var methods = GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).ToList();
            methods.AddRange(GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));

            foreach (var method in methods)
            {
                foreach (var attr in method.GetCustomAttributes(true))
                {
                    if (attr is FactorySetter)
                    {
                        // CreateDelegate binds the method to this instance as a parameterless
                        // Action. A marked method whose signature does not match Action makes this
                        // overload throw ArgumentException.
                        var del = Delegate.CreateDelegate(typeof(Action), this, method) as Action;
                        if (del != null)
                        {
                            del();
                        }
                    }
                }
            }
        }

        #endregion // UNITY_MONOBEHAVIOUR_METHODS


        #region PRIVATE_METHODS

        [FactorySetter]
        private void SetBehaviourComponentFactory()
        {
            Debug.Log("Setting BehaviourComponentFactory");
            // Runs during Awake through the FactorySetter scan above, so the factory is set before
            // other components' Start methods run.
            BehaviourComponentFactory.Instance = new VuforiaBehaviourComponentFactory();
        }

        #endregion // PRIVATE_METHODS
    }

    /// <summary>
    /// Adds the concrete behaviour of this file for each abstract kind that Vuforia asks for.
    /// </summary>
    public class VuforiaBehaviourComponentFactory : IBehaviourComponentFactory
    {
        public BackgroundPlaneAbstractBehaviour AddBackgroundPlaneBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<BackgroundPlaneBehaviour>();
        }

        public CloudRecoAbstractBehaviour AddCloudRecoBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<CloudRecoBehaviour>();
        }

        public CylinderTargetAbstractBehaviour AddCylinderTargetBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<CylinderTargetBehaviour>();
        }

        public DeviceTrackerAbstractBehaviour AddDeviceTrackerBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<DeviceTrackerBehaviour>();
        }

        public DigitalEyewearAbstractBehaviour AddDigitalEyewearBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<DigitalEyewearBehaviour>();
        }

        public HideExcessAreaAbstractBehaviour AddHideExcessAreaBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<HideExcessAreaBehaviour>();
        }

        public ImageTargetAbstractBehaviour AddImageTargetBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<ImageTargetBehaviour>();
        }
    }
}
