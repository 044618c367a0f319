/*
 * Spins every object tagged "wheels2" about its local X axis each frame, by an angle that grows by
 * one degree per object turned.
 */
using UnityEngine;

public class menager : MonoBehaviour
{

    GameObject[] wheels;
    float wheelRot;


    void Start()
    {
        wheels = GameObject.FindGameObjectsWithTag("wheels2");
    }

    void Update()
    {
        RotateWheels();
    }
    void RotateWheels()
    {
        foreach (GameObject go in wheels)
        {
            wheelRot = wheelRot + 1;
            go.transform.Rotate(new Vector3(wheelRot, 0, 0));
        }
    }
}
