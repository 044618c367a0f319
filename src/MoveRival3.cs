/*
 * Moves a third rival through the points waypoints with a NavMeshAgent, and holds it at its
 * starting position until go is true. While it drives, Update runs the timer, spins the wheels and
 * keeps the fire objects on. Trigger zones take 50 off the timer and report it as t1Yellow, and
 * other tagged zones set showPo1, showmeta and yellowWin on the shared Menager.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class MoveRival3 : MonoBehaviour
{
    public Transform[] points;
    private int destPoint = 0;
    public NavMeshAgent agent;

    public bool go;
    Vector3 pos;

    public GameObject[] wheels;
    public GameObject[] fires;
    private float speed;
    private int miejsce;
    public GameObject Menager;
    private Menager mg;
    public float timeB;
    public float mc1;
    public float mc2;
    public float mc3;
    public float mc4;
    AudioSource audioo;
    public AudioClip ac;
    public GameObject granica;


    public bool rotate = true;
    float wheelRot = 1;



    void Start()
    {

        agent = GetComponent<NavMeshAgent>();
        mg = Menager.GetComponent<Menager>();
        audioo = GetComponent<AudioSource>();

        speed = UnityEngine.Random.Range(1400f, 1600f);
        pos = transform.position;
        // This car's speed range is 1400–1600; with a 0.02 s fixed step, 1500 gives an agent speed
        // of 30.
        agent.speed = speed * Time.fixedDeltaTime;

        go = false;
        agent.autoBraking = false;

        // go was just set false, so this branch is skipped at start.
        if (go == true)
        {
            GotoNextPoint();
        }

        wheels = GameObject.FindGameObjectsWithTag("wheels2");
        fires = GameObject.FindGameObjectsWithTag("fire");

        foreach (GameObject go in fires)
        {
            go.SetActive(false);
        }


    }

    void GotoNextPoint()
    {


        if (go == true)
        {
            audioo.PlayOneShot(ac);

            if (points.Length == 0)
                return;

            agent.destination = points[destPoint].position;

            destPoint = (destPoint + 1) % points.Length;



            // Past index 35 the route restarts at 0; for example, with 40 points, indices 36 to 39
            // are skipped.
            if (destPoint > 35)
            {

                destPoint = 0;
            }
        }
    }


    private void Update()
    {
        timeB += Time.deltaTime;

        if (go == true)
        {

            if (!agent.pathPending && agent.remainingDistance < 0.5f)

                GotoNextPoint();


            if (rotate == true)
            {

                foreach (GameObject go in wheels)
                {
                    wheelRot = wheelRot + 1;
                    go.transform.Rotate(new Vector3(wheelRot, 0, 0));
                }

            }





            // The fires are switched on every frame while driving, whether or not rotate is set.
            foreach (GameObject go in fires)
            {

                go.SetActive(true);
            }

        }

        if (go == false)
        {
            // pos is the position captured in Start, so the car is snapped back there every frame
            // until go becomes true.
            transform.position = pos;
        }


    }





    private void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "pkt6")
        {

            // Checkpoints here subtract 50, not 150; for example, a timer of 80 becomes 30.
            timeB -= 50;
            mc1 = timeB;
            mg.t1Yellow = mc1;


        }

        if (col.gameObject.tag == "pkt2")
        {

            timeB -= 50;
            mc2 = timeB;
            mg.t1Yellow = mc2;
        }

        if (col.gameObject.tag == "pkt3")
        {

            timeB -= 50;
            mc3 = timeB;
            mg.t1Yellow = mc3;

        }

        if (col.gameObject.tag == "pkt4")
        {

            timeB -= 50;
            mc4 = timeB;
            mg.t1Yellow = mc4;

        }



        if (col.gameObject.tag == "miliord")
        {
            // Hides the boundary object, sets showPo1 and picks a new speed from 1400–1700.
            granica.SetActive(false);
            mg.showPo1 = true;
            speed = UnityEngine.Random.Range(1400f, 1700f);
            agent.speed = speed * Time.deltaTime;


        }

        if (col.gameObject.tag == "2")
        {

            mg.showmeta = true;
        }

        if (col.gameObject.tag == "3")
        {

            // Unlike the "3E" check in the other rivals, this sets yellowWin with no earlier zone
            // required.
            mg.yellowWin = true;

        }



    }

}
