// Stand-in for the Unity engine's small services: Debug (to standard output), PlayerPrefs (kept in
// a plain file in the current folder), the asset types Texture2D and Material, Vector3, and the
// scene loads of Application and SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                    {
                        foreach (string line in File.ReadAllLines(FileName))
                        {
                            int equals = line.LastIndexOf('=');
                            values[line.Substring(0, equals)] = int.Parse(line.Substring(equals + 1));
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FileName);
        }
    }

    public class Texture2D : Object
    {
    }

    public class Material : Object
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public class AsyncOperation
    {
        public bool isDone;
    }

    public static class Application
    {
        /// <summary>Asks for the scene, which loads at the end of the frame; the coroutine that
        /// waits on it runs to its end at once, so the operation counts as done.</summary>
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            Engine.LoadScene(levelName);
            return new AsyncOperation { isDone = true };
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
