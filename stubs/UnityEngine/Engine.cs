// Stand-in for the Unity engine's player loop and scene loading, which Unity runs itself: the
// example calls RunFrame once a frame and hands in the builder of the scenes the saved scenes hold.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static string sceneToLoad;

        /// <summary>Builds the scene of the given name, as a saved scene would hold it.</summary>
        public static Action<string> BuildScene;

        public static string Scene { get; private set; }

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        internal static void Add(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        internal static void Call(object target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(target, null);
        }

        internal static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }

        /// <summary>Forgets every object and the pending load, as a fresh start of the player.</summary>
        public static void Reset()
        {
            objects.Clear();
            sceneToLoad = null;
            Scene = null;
        }

        /// <summary>
        /// Starts and updates each enabled behaviour whose object is active in the hierarchy, then
        /// loads the scene asked for during the frame. Returns true when it loaded one.
        /// </summary>
        public static bool RunFrame()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Behaviour behaviour in gameObject.GetComponents<Behaviour>())
                {
                    if (!behaviour.enabled || !gameObject.activeInHierarchy)
                        continue;
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Call(behaviour, "Start");
                    }
                    Call(behaviour, "Update");
                }
            }
            if (sceneToLoad == null)
                return false;
            Scene = sceneToLoad;
            sceneToLoad = null;
            objects.RemoveAll(gameObject => !gameObject.kept);
            BuildScene(Scene);
            return true;
        }
    }
}
