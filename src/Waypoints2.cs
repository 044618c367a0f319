/*
 * Shows an ordered list of transforms in the editor as red spheres joined by blue lines in list
 * order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Waypoints2 : MonoBehaviour
{
    public List<Transform> way = new List<Transform>();

    void OnDrawGizmos()
    {

        if (way.Count > 0)
        {

            Gizmos.color = Color.red;
            foreach (Transform waypoint in way)
            {

                Gizmos.DrawSphere(waypoint.position, 0.1f);
            }

            Gizmos.color = Color.blue;
            // Stops at Count - 1 so way[i + 1] stays in range; one entry draws no line.
            for (int i = 0; i < way.Count - 1; i++)

            {
                Gizmos.DrawLine(way[i].position, way[i + 1].position);

            }

        }


    }

}
