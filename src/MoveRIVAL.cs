/*
 * Drives a rival car through the points array with a NavMeshAgent once go is true, and picks the
 * next waypoint as each one is reached. Update keeps a running timer in timeB, spins the tagged
 * wheels and shows or hides the fire objects according to rotate. Tagged trigger zones write the
 * timer into the shared Menager as t1Green, and a "3E" zone reached after a "graE" zone sets
 * greenWin.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class MoveRIVAL : MonoBehaviour
{
    public Transform[] points;
    private int destPoint = 0;
    public NavMeshAgent agent;

    public bool go;
    Vector3 pos;

    public GameObject[] wheels;
    public GameObject[] fires;
    public float speed;
    public GameObject rivalYellow;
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
    public GameObject dlaEnemy;
    bool win;
    public GameObject granicaDlaEnemy;

    public Rigidbody rg;

    public bool rotate=true;
    float wheelRot = 1;



    void Start()
    {

        agent = GetComponent<NavMeshAgent>();
        mg = Menager.GetComponent<Menager>();
        audioo = GetComponent<AudioSource>();
        rg = GetComponent<Rigidbody>();

        pos = transform.position;
        speed = UnityEngine.Random.Range(1750f, 1850f);
        go = false;
        win = false;
        // The agent's speed is the random value times the fixed step; with a 0.02 s step, 1800
        // gives 36 units per second.
        agent.speed = speed * Time.fixedDeltaTime;

        agent.autoBraking = false;

        // go was set false just above, so this branch does nothing here; driving begins only once
        // go becomes true.
        if (go == true)
        {
            GotoNextPoint();
        }

        // Gathers every active object in the scene with these tags, replacing any arrays assigned
        // in the Inspector.
        wheels = GameObject.FindGameObjectsWithTag("wheels2");
        fires = GameObject.FindGameObjectsWithTag("fire");

        foreach(GameObject go in fires)
        {
            go.SetActive(false);
        }

    }

    void GotoNextPoint()
    {

        if (go == true)
        {

            audioo.PlayOneShot(ac);

            // When points is empty, the clip above has already played before this return.
            if (points.Length == 0)
                return;

            agent.destination = points[destPoint].position;

            destPoint = (destPoint + 1) % points.Length;



            // With 70 points, for example, leaving index 58 sets destPoint to 59, and this check
            // resets it to 0, so indices above 58 are never visited.
            if (destPoint > 58)
            {

                destPoint = 0;
            }
        }
    }


    private void Update()
    {

        // Counts seconds from the first frame, including the time before go is set.
        timeB += Time.deltaTime;


        if (go == true)
        {


            // Because autoBraking is off, the agent keeps its speed and retargets once it is
            // within 0.5 units of the waypoint.
            if (!agent.pathPending && agent.remainingDistance < 0.5f)
                GotoNextPoint();



            if (rotate == true)
            {

                foreach (GameObject go in wheels)
                {
                    // wheelRot is shared by all wheels and never reset, so each turn is larger
                    // than the last; four wheels turn 2, 3, 4 and 5 degrees on the first frame.
                    wheelRot = wheelRot + 1;
                    go.transform.Rotate(new Vector3(wheelRot, 0, 0));
                }
            }

            if (rotate == true)

            {
                foreach (GameObject go in fires)
                {

                    go.SetActive(true);
                }

            }

            else if (rotate == false)
            {
                foreach (GameObject go in fires)
                {

                    go.SetActive(false);
                }
            }
        }
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "pkt6")
        {
            Debug.Log("1");
            // Each checkpoint takes 150 off the running timer and passes the result on; for
            // example, 170 becomes 20, and entering the zone again subtracts another 150.
            timeB -= 150;
            mc1 = timeB;
            mg.t1Green = mc1;


        }
        if (col.gameObject.tag == "pkt2")
        {
            Debug.Log("2");
            timeB -= 150;
            mc2 = timeB;
            mg.t1Green = mc2;

        }
        if (col.gameObject.tag == "pkt3")
        {
            Debug.Log("3");
            timeB -= 150;
            mc3 = timeB;
            mg.t1Green = mc3;

        }
        if (col.gameObject.tag == "pkt4")
        {
            Debug.Log("4");
            timeB -= 150;
            mc4 = timeB;
            mg.t1Green = mc4;

        }
        if (col.gameObject.tag == "graE")
        {
            win = true;
            speed = UnityEngine.Random.Range(1400f, 1700f);
            agent.speed = speed * Time.deltaTime;

        }

        if (col.gameObject.tag == "lap")
        {
            granicaDlaEnemy.SetActive(true);
        }

        if (col.gameObject.tag == "3E")
        {
            // greenWin is set only if a "graE" zone was entered first.
            if (win == true)
            {
                mg.greenWin = true;

            }

        }



    }

}
