// Stand-in for the Unity engine's SceneManager. Loading a scene destroys the current one and builds it
// again, on the next frame, with the builder that the host registered under that name; static state stays.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pending;
        private static string active;

        // Host side: the example registers the code that builds a scene.
        public static void AddScene(string name, Action builder)
        {
            builders[name] = builder;
        }

        public static void LoadScene(string name)
        {
            pending = name;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        internal static void LoadPending()
        {
            active = pending;
            pending = null;
            foreach (GameObject root in PlayerLoop.roots.ToArray())
            {
                PlayerLoop.Destroy(root);
            }
            PlayerLoop.loading = true;
            builders[active]();
            PlayerLoop.loading = false;
            foreach (GameObject root in PlayerLoop.roots.ToArray())
            {
                PlayerLoop.Refresh(root);
            }
        }
    }
}
