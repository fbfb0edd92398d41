/*
 * Main Vuforia component. Awake picks a platform-specific player, adds the component-factory
 * starter and then runs the base start-up; Instance finds and caches the scene's copy.
 */
using UnityEngine;

namespace Vuforia
{
    public class VuforiaBehaviour : VuforiaAbstractBehaviour
    {
        #region SINGLETON_PATTERN

        private static VuforiaBehaviour mVuforiaBehaviour = null;

        protected override void Awake()
        {
            // Kept when the app runs neither on Android nor on iOS nor in editor Play Mode.
            IUnityPlayer player = new NullUnityPlayer();

            // check what platform we're using to decide which unity player to use
            if (Application.platform == RuntimePlatform.Android)
            {
                player = new AndroidUnityPlayer();
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                player = new IOSUnityPlayer();
            }
            //use the Play Mode unity player when running from the editor, interfacing with mock data
            else if (VuforiaRuntimeUtilities.IsPlayMode())
            {
                player = new PlayModeUnityPlayer();
            }
            // Registered before base.Awake runs, so the player is already in place when the base
            // start-up executes.
            SetUnityPlayerImplementation(player);

            // Add the autostart component that allows component factory customization
            gameObject.AddComponent<ComponentFactoryStarterBehaviour>();

            base.Awake();
        }


        public static VuforiaBehaviour Instance
        {
            get
            {
                // Found by search on first use and cached; it stays null while no instance is in
                // the scene.
                if (mVuforiaBehaviour == null)
                {
                    mVuforiaBehaviour = FindObjectOfType<VuforiaBehaviour>();
                }
                return mVuforiaBehaviour;
            }
        }

        #endregion // SINGLETON_PATTERN
    }
}
