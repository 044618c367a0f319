using UnityEngine;
using UnityEngine.UI;

public class CarMenu : MonoBehaviour
{

    private Vector3 Startpos;
    public int speed = 1;
    // Use this for initialization
    void Start()
    {
        Startpos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(-transform.forward * Time.deltaTime * speed);

    }
    /// <summary>
    /// Startpos is taken once in Start; touching an object tagged BackR puts the car back there, so
    /// it loops.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "BackR")
        {
            transform.position = Startpos;

        }
    }
}
