// Stand-in for the Unity engine: the components, assets and events the scripts use. Nothing is drawn
// or heard; each keeps what it would show, so the host can print it.
using UnityEngine.Events;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class Animator : Behaviour
    {
        // The last trigger set, which the screen print shows.
        public string Trigger;

        public void SetTrigger(string _Name)
        {
            Trigger = _Name;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        // The last sound played, which the screen print shows.
        public string Sound;

        public void Play()
        {
            Sound = clip.name;
        }

        public void PlayOneShot(AudioClip _Clip)
        {
            Sound = _Clip.name;
        }
    }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int _Width, int _Height)
        {
            width = _Width;
            height = _Height;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D _Texture, Rect _Rect, Vector2 _Pivot)
        {
            return new Sprite { texture = _Texture, rect = _Rect, name = _Texture.name };
        }
    }

    public class TextAsset : Object
    {
        public string text;

        public TextAsset(string _Text)
        {
            text = _Text;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction Calls;

        public void AddListener(UnityAction _Call)
        {
            Calls += _Call;
        }

        public void RemoveAllListeners()
        {
            Calls = null;
        }

        public void Invoke()
        {
            if (Calls != null)
            {
                Calls();
            }
        }
    }
}
