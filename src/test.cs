/*
 * At Start, fills the circleList of the CircleSpawner on obj with one Circle per entry of the
 * parallel nodes and types arrays, and declares the CircleType and Movement enums.
 */
using System.Collections.Generic;
using UnityEngine;

public class test : MonoBehaviour
{
    /// <summary>
    /// Passed as the first Circle argument; entry i pairs with types[i].
    /// </summary>
    float[] nodes = new float[] { 8f, 9.5f, 11.5f, 12.5f, 13.5f, 14.5f, 15.5f, 16.5f, 17.5f, 18.5f, 19.5f, 20.5f, 21.5f, 22.5f, 24f, 25f, 26f, 27f, 28f, 29f, 30f, 31f, 32f, 33f, 34f, 35f, 36f, 37f, 38f, 39f, 40f, 41f, 42.5f, 43.5f, 48f, 50.25f, 54.5f, 55.5f, 56.5f, 57.5f, 58.5f, 60f, 61f, 62f, 63f, 64f, 65f, 66f, 67f, 68f, 69f, 70f, 71f, 72f, 73f, 74f, 75f, 76f, 77f, 78f, 79f, 80f, 81f, 82f, 83f, 84f, 85f, 86f, 87f, 88f, 89f, 90f, 91f, 92f, 93f, 94f, 95f, 96f, 97f, 98f, 99f, 100f, 101f, 102f, 103f };
    /// <summary>
    /// One-based codes; Start subtracts 1, so 1 becomes Up and 5 becomes Space.
    /// </summary>
    int[] types = new int[] { 5, 1, 4, 1, 2, 3, 4, 5, 3, 4, 1, 4, 2, 4, 5, 4, 1, 2, 1, 2, 5, 1, 3, 4, 1, 2, 5, 4, 1, 2, 4, 3, 5, 5, 1, 4, 1, 4, 1, 2, 4, 5, 1, 2, 3, 5, 2, 4, 1, 5, 4, 2, 4, 5, 4, 1, 3, 5, 1, 4, 1, 5, 4, 1, 2, 5, 4, 1, 4, 5, 2, 1, 2, 3, 4, 3, 2, 5, 3, 4, 1, 5, 5, 5, 5 };
    public GameObject obj;
    // Start is called before the first frame update
    void Start()
    {
        // Circles are appended to the spawner's own list, after any entries it already holds.
        List<Circle> list = obj.GetComponent<CircleSpawner>().circleList;
        // nodes sets the count, so types needs at least as many entries or the indexing throws.
        for (int i = 0; i < nodes.Length; i++)
        {
            Circle circle = new Circle(nodes[i], (CircleType)(types[i] - 1));
            
            list.Add(circle);
        }
        
    }

    // Update is called once per frame
    void Update()
    {

    }

}
public enum CircleType { Up,Down,Left,Right,Space}

public enum Movement
{
    /// <summary>
    /// NONE means no input; PlayerMove skips it.
    /// </summary>
    LEFT, RIGHT, UP, DOWN, NONE
}
