using UnityEngine;

namespace AllaNor
{
    /// <summary>
    /// Holds the one GameObject that carries the Loader component and runs its coroutines. It is
    /// kept across scene loads.
    /// </summary>
    public class Engine
    {
        static Engine the_instance = null;

        public static Engine Instance
        {
            get
            {
                if (the_instance == null)
                {
                    the_instance = new Engine();
                }
                return the_instance;
            }
        }

        GameObject mGameObject;

        /// <summary>
        /// True once Init has made the host GameObject and it still exists.
        /// </summary>
        public bool IsInitialed
        {
            get { return mGameObject != null; }
        }

        /// <summary>
        /// Makes the host GameObject; a second call while it exists does nothing.
        /// </summary>
        public void Init()
        {
            if (IsInitialed)
            {
                return;
            }
            mGameObject = new GameObject("AllaNorEngine");
            Object.DontDestroyOnLoad(mGameObject);
        }

        public GameObject GetGameObject()
        {
            return mGameObject;
        }
    }
}
