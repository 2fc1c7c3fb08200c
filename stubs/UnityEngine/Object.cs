// Stand-in for the Unity engine: objects, components and behaviours, with only the members the
// game's scripts call and the few the start uses to build scenes and print them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        // Set by Destroy; in Unity a destroyed object then compares equal to null.
        public bool IsDestroyed;

        // Like Unity's, this sees only objects active in the hierarchy, disabled behaviours included.
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject Obj in GameObject.All)
            {
                T Found = Obj.activeInHierarchy ? Obj.GetComponent<T>() : null;
                if (Found != null)
                {
                    return Found;
                }
            }
            return null;
        }

        // Like Unity's, a null target is passed over.
        public static void Destroy(Object _Target)
        {
            if (_Target != null)
            {
                _Target.IsDestroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object _Target)
        {
            GameObject Obj = _Target as GameObject ?? ((Component)_Target).gameObject;
            Obj.IsKept = true;
        }
    }

    public class GameObject : Object
    {
        // Every object of the loaded scenes, in the order they were made.
        public static List<GameObject> All = new List<GameObject>();
        public List<Component> Components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;
        internal bool IsKept;

        public GameObject(string _Name)
        {
            name = _Name;
            transform = AddComponent<Transform>();
            All.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool _Value)
        {
            activeSelf = _Value;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T Added = new T();
            Added.gameObject = this;
            Components.Add(Added);
            return Added;
        }

        public static GameObject Find(string _Name)
        {
            return All.FirstOrDefault(Obj => Obj.name == _Name && Obj.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool IsAwoken;
        internal bool IsStarted;

        public void StartCoroutine(IEnumerator _Routine)
        {
            Engine.Begin(this, _Routine);
        }

        public static void print(object _Message)
        {
            System.Console.WriteLine(_Message);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Transform parent;

        // No rotation or scale is carried down: a child sits at its parent's position plus its own.
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void SetParent(Transform _Parent)
        {
            Vector3 World = position;
            parent = _Parent;
            position = World;
        }
    }
}
