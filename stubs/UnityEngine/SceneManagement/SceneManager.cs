// Stand-in for UnityEngine.SceneManagement: one scene, the one the player starts in; its loaded event.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal int m_Handle;
        internal string m_Name;

        public string name
        {
            get { return m_Name; }
        }
    }

    public static class SceneManager
    {
        private static Scene s_Active = new Scene { m_Handle = 1, m_Name = "Main" };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        // Called by the player when it has loaded its first scene.
        internal static void RaiseSceneLoaded()
        {
            sceneLoaded?.Invoke(s_Active, LoadSceneMode.Single);
        }

        internal static void ResetStandIn()
        {
            s_Active = new Scene { m_Handle = 1, m_Name = "Main" };
        }
    }
}
