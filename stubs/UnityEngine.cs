// Stand-in for the Unity engine: what src/ calls, and its part: objects, frames, coroutines, loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        static List<object> live = new();
        static HashSet<object> started = new();
        static List<IEnumerator> routines = new();

        public MonoBehaviour() => live.Add(this);
        public static T[] FindObjectsOfType<T>() => live.OfType<T>().ToArray();
        public static T FindObjectOfType<T>() => live.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Removes the component at once, so later finds in the same frame miss it; Unity delays
        /// destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(MonoBehaviour o) => live.Remove(o);
        public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }

        public static void Frame()
        {
            var load = SceneManager.loading;
            if (load?.progress < .9f) load.progress += .45f;
            else if (load != null) { load.isDone = true; Unload(); SceneManager.sceneLoaded(load.scene); }
            foreach (var o in live.ToList()) if (started.Add(o)) Call(o, "Start");
            foreach (var o in live.ToList()) Call(o, "Update");
            routines.RemoveAll(r => !r.MoveNext());
        }

        /// <summary>
        /// Finds only non-public Start or Update, whereas Unity calls these methods whatever their
        /// access.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(o, null);

        static void Unload() { live.Clear(); started.Clear(); routines.Clear(); SceneManager.loading = null; }

        public static void Reset() { Unload(); PlayerPrefs.prefs.Clear(); Time.timeScale = 1; }
    }

    public class GameObject { public bool activeInHierarchy = true; public void SetActive(bool value) => activeInHierarchy = value; }

    public static class Time { public static float timeScale = 1; }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> prefs = new();
        public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => prefs[key] = value;
    }

    public static class Mathf { public static float Clamp01(float value) => Math.Clamp(value, 0, 1); }

    public static class Application { public static Action quitting; public static void Quit() => quitting?.Invoke(); }

    public class AsyncOperation { public float progress; public bool isDone; internal int scene; }
}

namespace UnityEngine.UI { public class Image { public float fillAmount; } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<int> sceneLoaded;
        internal static AsyncOperation loading;
        public static AsyncOperation LoadSceneAsync(int index) => loading = new AsyncOperation { scene = index };
    }
}
