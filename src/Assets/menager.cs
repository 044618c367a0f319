using UnityEngine;

public class menager : MonoBehaviour
{

    GameObject[] wheels;
    float poss;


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
            poss = poss + 1;
            go.transform.Rotate(new Vector3(poss, 0, 0));
        }
    }
}
