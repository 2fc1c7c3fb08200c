// Stand-in for the Unity engine: the frame loop, coroutines, scene loading, time, settings and
// saved values. Frames run at a fixed 1/60 second, as the host asks for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public int Frame;
            public Func<bool> Ready;
        }

        private static List<Routine> Routine_List = new List<Routine>();
        private static int FrameCount;

        /// <summary>
        /// A fresh start: every object goes, kept ones too, time starts again and the scene loads.
        /// </summary>
        public static void Open(int _Index)
        {
            GameObject.All.Clear();
            Routine_List.Clear();
            Time.time = 0;
            SceneManager.LoadScene(_Index);
            SceneManager.EndFrame();
        }

        public static void Run(float _Seconds)
        {
            int Frames = Mathf.CeilToInt(_Seconds / Time.deltaTime - 0.001f);
            for (int i = 0; i < Frames; i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            FrameCount++;
            Time.time += Time.deltaTime;
            // Awake comes at the start of the next frame for each new script on an active object;
            // in Unity it runs when the object is made or its scene loads, so here no script has
            // woken right after a scene is built.
            foreach (MonoBehaviour Script in Scripts().Where(Script => !Script.IsAwoken))
            {
                Script.IsAwoken = true;
                Call(Script, "Awake");
            }
            foreach (MonoBehaviour Script in Scripts().Where(Script => !Script.IsStarted))
            {
                if (Script.enabled && Script.gameObject.activeInHierarchy)
                {
                    Script.IsStarted = true;
                    Call(Script, "Start");
                }
            }
            foreach (MonoBehaviour Script in Scripts())
            {
                if (Script.enabled && Script.gameObject.activeInHierarchy)
                {
                    Call(Script, "Update");
                }
            }
            foreach (Routine Item in Routine_List.ToList())
            {
                // A coroutine goes on while its behaviour is disabled, but not once its object is inactive.
                if (!Item.Owner.gameObject.activeInHierarchy)
                {
                    Routine_List.Remove(Item);
                }
                else if (Item.Frame < FrameCount && Item.Ready() && !Advance(Item))
                {
                    Routine_List.Remove(Item);
                }
            }
            if (SceneManager.EndFrame())
            {
                Routine_List.RemoveAll(Item => !GameObject.All.Contains(Item.Owner.gameObject));
            }
        }

        /// <summary>
        /// Tells every script of an active object, as Unity does with OnApplicationPause and OnApplicationFocus.
        /// </summary>
        public static void Send(string _Method, bool _Value)
        {
            foreach (MonoBehaviour Script in Scripts())
            {
                Call(Script, _Method, _Value);
            }
        }

        internal static void Begin(MonoBehaviour _Owner, IEnumerator _Body)
        {
            Routine Item = new Routine { Owner = _Owner, Body = _Body };
            if (Advance(Item))
            {
                Routine_List.Add(Item);
            }
        }

        private static bool Advance(Routine _Item)
        {
            if (!_Item.Body.MoveNext())
            {
                return false;
            }
            object Current = _Item.Body.Current;
            float Until = Time.time + (Current is WaitForSeconds ? ((WaitForSeconds)Current).Seconds : 0);
            _Item.Frame = FrameCount;
            _Item.Ready = Current is WaitUntil ? ((WaitUntil)Current).Predicate : () => Time.time >= Until - 0.0001f;
            return true;
        }

        private static List<MonoBehaviour> Scripts()
        {
            return GameObject.All.Where(Obj => Obj.activeInHierarchy).SelectMany(Obj => Obj.Components.OfType<MonoBehaviour>()).ToList();
        }

        private static void Call(MonoBehaviour _Script, string _Method, params object[] _Args)
        {
            MethodInfo Method = _Script.GetType().GetMethod(_Method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (Method != null)
            {
                Method.Invoke(_Script, BindingFlags.DoNotWrapExceptions, null, _Args, null);
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unity's Time.time and deltaTime are read-only; here both are plain fields that Open and
        /// Frame write.
        /// </summary>
        public static float deltaTime = 1f / 60;
        public static float time;
    }

    public class WaitForSeconds
    {
        public float Seconds;

        public WaitForSeconds(float _Seconds)
        {
            Seconds = _Seconds;
        }
    }

    public class WaitUntil
    {
        public Func<bool> Predicate;

        public WaitUntil(Func<bool> _Predicate)
        {
            Predicate = _Predicate;
        }
    }

    public static class Application
    {
        /// <summary>
        /// Unity starts targetFrameRate at -1; here it starts at 0, and setting it changes nothing.
        /// </summary>
        public static int targetFrameRate;

        public static void LoadLevel(int _Index)
        {
            SceneManager.LoadScene(_Index);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Unity's width and height are read-only and give the real window; here they are plain
        /// fields, 1024 by 768 until set.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> Values = new Dictionary<string, int>();
        private static string Path;

        /// <summary>
        /// The file that keeps the values between runs, read when it is named; null keeps them in memory only.
        /// </summary>
        public static string FilePath
        {
            get { return Path; }
            set
            {
                Path = value;
                Values.Clear();
                if (File.Exists(Path))
                {
                    foreach (string Line in File.ReadAllLines(Path))
                    {
                        string[] Pair = Line.Split('=');
                        Values[Pair[0]] = int.Parse(Pair[1]);
                    }
                }
            }
        }

        public static int GetInt(string _Key)
        {
            int Value;
            Values.TryGetValue(_Key, out Value);
            return Value;
        }

        /// <summary>
        /// Unity keeps PlayerPrefs changes in memory until Save or a normal quit; this stub
        /// rewrites its whole file on each SetInt once FilePath is set.
        /// </summary>
        public static void SetInt(string _Key, int _Value)
        {
            Values[_Key] = _Value;
            if (Path != null)
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
                File.WriteAllLines(Path, Values.Select(Pair => Pair.Key + "=" + Pair.Value));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host's scene builders, by build index.
        public static Action[] Builders;
        public static int ActiveIndex = -1;
        private static int Pending = -1;

        public static void LoadScene(int _Index)
        {
            Pending = _Index;
        }

        // Runs at the end of a frame: all but the kept objects go, then the next scene is built.
        internal static bool EndFrame()
        {
            if (Pending < 0)
            {
                return false;
            }
            GameObject.All.RemoveAll(Obj => !Obj.IsKept);
            ActiveIndex = Pending;
            Pending = -1;
            Builders[ActiveIndex]();
            return true;
        }
    }
}
