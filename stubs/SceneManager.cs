// Stands in for the Unity engine (namespace UnityEngine.SceneManagement): one scene that holds the objects
// that are put in it. Scenes are not written: loading one only makes its name the active scene's.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => SceneManager.objects.ToArray();
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Console.WriteLine("scene loaded: " + active.name);
        }

        public static void MoveGameObjectToScene(GameObject go, Scene scene) => objects.Add(go);
    }
}
