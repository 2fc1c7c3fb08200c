// Stand-in for the Unity engine: vectors, rectangles, colours and the maths the scripts use.
namespace UnityEngine
{
    /// <summary>
    /// Unity's Vector3 also defines == and != with a small tolerance; this stub defines neither.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float _X, float _Y, float _Z)
        {
            x = _X;
            y = _Y;
            z = _Z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 operator +(Vector3 _A, Vector3 _B)
        {
            return new Vector3(_A.x + _B.x, _A.y + _B.y, _A.z + _B.z);
        }

        public static Vector3 operator -(Vector3 _A, Vector3 _B)
        {
            return new Vector3(_A.x - _B.x, _A.y - _B.y, _A.z - _B.z);
        }

        public static Vector3 operator *(Vector3 _A, float _Scale)
        {
            return new Vector3(_A.x * _Scale, _A.y * _Scale, _A.z * _Scale);
        }

        public static Vector3 Lerp(Vector3 _From, Vector3 _To, float _T)
        {
            return _From + (_To - _From) * Mathf.Clamp(_T, 0, 1);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float _X, float _Y)
        {
            x = _X;
            y = _Y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float _X, float _Y, float _Width, float _Height)
        {
            x = _X;
            y = _Y;
            width = _Width;
            height = _Height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float _R, float _G, float _B, float _A)
        {
            r = _R;
            g = _G;
            b = _B;
            a = _A;
        }

        public static Color black
        {
            get { return new Color(0, 0, 0, 1); }
        }

        public static Color clear
        {
            get { return new Color(0, 0, 0, 0); }
        }

        public static Color Lerp(Color _From, Color _To, float _T)
        {
            _T = Mathf.Clamp(_T, 0, 1);
            return new Color(_From.r + (_To.r - _From.r) * _T, _From.g + (_To.g - _From.g) * _T, _From.b + (_To.b - _From.b) * _T, _From.a + (_To.a - _From.a) * _T);
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float _Value)
        {
            return (int)System.Math.Ceiling(_Value);
        }

        public static float Sqrt(float _Value)
        {
            return (float)System.Math.Sqrt(_Value);
        }

        public static int Clamp(int _Value, int _Min, int _Max)
        {
            return _Value < _Min ? _Min : _Value > _Max ? _Max : _Value;
        }

        public static float Clamp(float _Value, float _Min, float _Max)
        {
            return _Value < _Min ? _Min : _Value > _Max ? _Max : _Value;
        }

        public static float Max(float _A, float _B)
        {
            return _A > _B ? _A : _B;
        }
    }

    /// <summary>
    /// Only the integer Range is kept; Unity's Random also has a float Range, which can return its
    /// maximum, and InitState to fix the seed.
    /// </summary>
    public static class Random
    {
        private static System.Random Source = new System.Random();

        // As in Unity, the maximum is left out.
        public static int Range(int _Min, int _Max)
        {
            return Source.Next(_Min, _Max);
        }
    }
}
