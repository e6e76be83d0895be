// A plain stand-in for the Unity engine's application, scenes, saves, texts, random numbers and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The player: scene loading by build order, quitting and opening addresses.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Set by Quit, for the host to end the player.
        /// </summary>
        public static bool isQuitting;

        public static int loadedLevel
        {
            get { return SceneManager.loadedIndex; }
        }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void Quit()
        {
            isQuitting = true;
            Console.WriteLine("Application.Quit");
        }

        /// <summary>
        /// There is no browser here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>
    /// Saves, kept as key=value lines in a text file in the current directory and written on each set.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string path = "PlayerPrefs.txt";

        public static string GetString(string key)
        {
            return Load().TryGetValue(key, out string value) ? value : "";
        }

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out int value) ? value : 0;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> prefs = new Dictionary<string, string>();
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    prefs[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            return prefs;
        }
    }

    /// <summary>
    /// A text label drawn in the world.
    /// </summary>
    public class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>
    /// Random numbers.
    /// </summary>
    public static class Random
    {
        /// <summary>
        /// A number from min to max, both ends included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (System.Random.Shared.Next(1000001) / 1000000f);
        }
    }

    /// <summary>
    /// The log, printed.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A text label of the user interface.
    /// </summary>
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The build list that the host fills, scene names in build order each with what builds it,
    /// and the loaded scene's objects.
    /// </summary>
    public static class SceneManager
    {
        public static readonly List<(string name, Action build)> buildList = new List<(string name, Action build)>();
        public static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static int loadedIndex = -1;

        public static void LoadScene(string name)
        {
            LoadScene(buildList.FindIndex(s => s.name == name));
        }

        /// <summary>
        /// Destroys the old scene's objects, which ends their coroutines, and builds the new one.
        /// </summary>
        public static void LoadScene(int index)
        {
            Console.WriteLine("LoadScene " + index + " " + buildList[index].name);
            sceneObjects.ForEach(o => o.Destroy());
            sceneObjects.Clear();
            loadedIndex = index;
            buildList[index].build();
        }
    }
}
