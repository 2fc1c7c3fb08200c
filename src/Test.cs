/*
 * For j from 0 to 29, prints the integer j/2 + 1 next to sqrt(3j + 1), which is the Speed formula
 * in CupControl.Levelup; j = 5 prints 3 and 4.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    public TextMesh t;
    float current;
    float z;
    float i;
    int X = 1005;
    // Use this for initialization
    void Start()
    {

        for (int j = 0; j < 30; j++)
        {
            float old = j / 2 + 1;
            float newlevel = Mathf.Sqrt(j * 3 + 1);

            print("old:" + old);
            print("new:" + newlevel);
        }
    }
}
