/*
 * Gives scripts one shared access point to the video background manager in the scene.
 */
using UnityEngine;

namespace Vuforia
{
    public class VideoBackgroundManager : VideoBackgroundManagerAbstractBehaviour
    {
        #region SINGLETON_PATTERN

        private static VideoBackgroundManager mInstance = null;

        public static VideoBackgroundManager Instance
        {
            get
            {
                // Searched for on first use and cached; if no instance exists, it stays null and
                // the next call searches again.
                if (mInstance == null)
                {
                    mInstance = FindObjectOfType<VideoBackgroundManager>();
                }
                return mInstance;
            }
        }

        #endregion // SINGLETON_PATTERN
    }
}
