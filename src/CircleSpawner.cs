/*
 * Keeps a public list of Circle entries that the chart component fills at Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class CircleSpawner : MonoBehaviour
{
    public List<Circle> circleList = new List<Circle>();
}
