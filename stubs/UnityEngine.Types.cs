// Stand-in for the Unity engine (UnityEngine), which is not on these machines: values, time, input,
// application, saved settings, audio, physics contacts, the Android bridge and sign-in. Only the
// members that the game's scripts, the example and the tests call; plain.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 Normalize(Vector3 value)
        {
            float length = Distance(value, zero);
            return length > 1e-5f ? value * (1 / length) : zero;
        }

        public override string ToString()
        {
            return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>A whole number from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        /// <summary>
        /// Nothing here reads timeScale, so RunFrame's deltaTime is never scaled by it as in Unity.
        /// </summary>
        public static float timeScale = 1;
        /// <summary>Seconds since the first frame, at this frame's start.</summary>
        public static double time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public enum KeyCode { Escape, Home }

    public static class Input
    {
        internal static KeyCode[] keysUp = new KeyCode[0];

        public static bool GetKeyUp(KeyCode key)
        {
            return Array.IndexOf(keysUp, key) >= 0;
        }
    }

    /// <summary>Remembers what was asked (the address opened, the quit, the scene loaded) so a caller can read it.</summary>
    public static class Application
    {
        public static string openedURL;
        public static bool quitRequested;
        public static string loadedLevelName;

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static void Quit()
        {
            // The player does not stop; the request is only recorded.
            quitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    /// <summary>Saved settings, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> saved = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return saved.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return saved.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying never turns false again, even with no clip, unlike Unity, where it ends
            // with the clip.
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip clip)
        {
            isPlaying = true;
        }
    }

    public class BoxCollider : Behaviour
    {
    }

    public class MeshRenderer : Behaviour
    {
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public ContactPoint[] contacts;
    }

    /// <summary>No Android activity runs here.</summary>
    public class AndroidJavaObject
    {
        /// <summary>The package name is empty; other calls answer nothing.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            object answer = methodName == "getPackageName" ? "" : null;
            return answer is T t ? t : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }
    }

    /// <summary>Sign-in and leaderboards: the local user signs in when asked; the best score per board is kept.</summary>
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        internal static Dictionary<string, long> bestScores = new Dictionary<string, long>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bestScores.TryGetValue(board, out long best);
            // Only the highest score per board is kept, and the callback always reports success.
            bestScores[board] = Math.Max(best, score);
            callback(true);
        }
    }

    public class LocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
