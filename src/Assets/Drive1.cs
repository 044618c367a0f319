/*
 * Controls a car on the arrow keys with the same movement, steering, wheel, flame and checkpoint
 * logic as Drive, but it writes only the licznikV2 and Lap2 labels. It lights objects tagged
 * flames2 and loses health when hit by Player-tagged objects. It reports checkpoint times and its
 * win through mg.t1Yellow and mg.yellowWin. Update moves the transform directly, collisions flash
 * an indicator and may pause driving, and triggers count checkpoints and laps in the label text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Drive1 : MonoBehaviour
{
    bool goBack = true;
    int miejsce = 3;
    /// <summary>
    /// These four flags arm the checkpoints in pairs: passing pkt6 arms pkt3 and the reverse, and
    /// passing pkt2 arms pkt4 and the reverse.
    /// </summary>
    bool jeden = true;
    bool dwa = true;
    bool trzy = true;
    /// <summary>
    /// Chooses whether reverse lowers the dial from 160 or raises it toward 160; top speed sets it,
    /// and releasing both keys clears it.
    /// </summary>
    bool wstecz = true;
    //chodzenie
    private Rigidbody rg;
    /// <summary>
    /// Absolute yaw in degrees, written over the body's eulerAngles on every steering frame.
    /// </summary>
    float rot;
    GameObject[] wheels;
    /// <summary>
    /// One counter for all wheels that only grows, so every WheelMove call rotates them further
    /// than the one before.
    /// </summary>
    float wheelRot;
    bool turn;
    //audio
    public AudioClip silnik;
    AudioSource audioo;
    //personal
    public GameObject wheel1;
    public GameObject wheel2;
    float rotLeft;
    float rotRight;
    /// <summary>
    /// Visual steer angle of the front wheels; rotFront is held between -15 and 15, and rotLeft and
    /// rotRight are copied from it so a change of direction continues from the current angle.
    /// </summary>
    float rotFront;
    public Text licznikV2;
    int saveV;
    /// <summary>
    /// Start overwrites this with every object tagged flames2.
    /// </summary>
    public GameObject[] flames;
    private int PKT;
    public GameObject przod;
    public GameObject tyl;
    public GameObject rivalYellow;

    /// <summary>
    /// Running seconds minus 150 per checkpoint passed.
    /// </summary>
    public float timeB;
    public float mc1;
    public float mc2;
    public float mc3;
    public float mc4;

    public GameObject Menager;
    Menager mg;
    bool cztery;
    public bool go;
    /// <summary>
    /// Value shown on the speedometer, separate from the movement speed, which comes from timer.
    /// </summary>
    float predkosc;
    public GameObject granica;
    public Text Lap2;
    CharacterController cc;
    public AudioClip bum;
    public GameObject buttonRed;
    public GameObject slider;
    Slider sv;
    public GameObject bumBam;
    public GameObject reszta;
    public GameObject hurtTwo;
    public bool rgFreeze;
    /// <summary>
    /// Starting Rigidbody constraints, restored each frame unless rgFreeze is set.
    /// </summary>
    RigidbodyConstraints orginal;
    // Use this for initialization
    void Start()
    {
        rg = GetComponent<Rigidbody>();
        sv = slider.GetComponent<Slider>();
        mg = Menager.GetComponent<Menager>();
        orginal = rg.constraints;
        wheels = GameObject.FindGameObjectsWithTag("wheel"); //dodales wheele
        audioo = GetComponent<AudioSource>();
        flames = GameObject.FindGameObjectsWithTag("flames2");
        foreach (GameObject flam in flames)
        {
            flam.SetActive(false);
        }
        rgFreeze = false;
        // The lap trigger compares this exact string, so it must match the format used there.
        Lap2.text = "Laps:0/2";
        buttonRed.SetActive(false);
        granica.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        timeB += Time.deltaTime;
        // Forward needs go and brands; brands drops for one second after a brand hit.
        if (Input.GetKey(KeyCode.UpArrow) && go && brands)
        {


            // Adding 0.5 per frame, the dial reaches 190 from rest after 380 frames; beyond that
            // it shows timer + 160.
            if (predkosc < 190) { predkosc += 0.5f; } else { predkosc = 190; wstecz = true; }
            if (predkosc >= 190) { timer += Time.deltaTime; predkosc = timer + 160; }
            // Forward speed is timer units per second, capped at 50; at top speed timer grows by
            // real time, so going from 30 to 50 takes 20 seconds.
            if (timer < 50) { transform.position += transform.forward * Time.deltaTime * timer; } else { transform.position += transform.forward * Time.deltaTime * 50; }

            // Engine sound starts only when nothing is playing, which keeps a crash clip from
            // being cut off.
            if (!audioo.isPlaying) { audioo.PlayOneShot(silnik); }
            WheelMove();
            turn = true;
            if (predkosc >= 190) { saveV = (int)timer + 160; } else { saveV = (int)predkosc; } //robi przy szybszej jezdzie
            licznikV2.text = saveV.ToString() + "km/h";
            foreach (GameObject flam in flames)
            {
                flam.SetActive(true);
            }
        }
        else if (Input.GetKey(KeyCode.DownArrow) && go && goBack && brands)
        {

            // Reverse puts timer back to 30, so the ramp restarts on the next forward run.
            timer = 30;
            // Coming from top speed, the dial drops by 0.2 a frame to just below 160 and stays
            // there; from a stop it rises by 0.2 a frame toward 160.
            if (predkosc >= 160 && wstecz) { predkosc -= 0.2f; wstecz = true; }
            if (predkosc < 160 && !wstecz) { predkosc += 0.2f; wstecz = false; }

            transform.position += -transform.forward * Time.deltaTime * 20;
            if (!audioo.isPlaying) { audioo.PlayOneShot(silnik); }
            WheelMove();
            turn = true;
            if (predkosc != 160) { saveV = (int)predkosc; }

            licznikV2.text = saveV.ToString() + "km/h";

        }
        else

        {
            // No throttle key zeroes the dial and clears turn, which blocks steering.
            predkosc = 0;
            wstecz = false;
            licznikV2.text = "0km/h";
            turn = false;

            foreach (GameObject flam in flames)
            {
                flam.SetActive(false);
            }
        }

        // Turning requires turn, so the car steers only while moving; each frame adds 2 degrees of
        // body yaw and 1 degree of wheel angle.
        if (Input.GetKey(KeyCode.RightArrow) && turn)
        {
            //zakret cale auto
            rot += 2;
            rotRight += 1;
            transform.eulerAngles = new Vector3(0, rot, 0);

            // Wheels are drawn only up to 15 degrees; past that rotLeft and rotFront stay at 15
            // while rotRight keeps counting.
            if (rotRight <= 15)
            {
                wheel1.transform.localRotation = Quaternion.Euler(0, rotRight, 0);
                wheel2.transform.localRotation = Quaternion.Euler(0, rotRight + 180, 0);
            }
            if (rotRight <= 15)
            {
                rotLeft = rotRight;
                rotFront = rotRight;
            }
            else
            {
                rotLeft = 15;
                rotFront = 15;
            }

        }
        else if (Input.GetKey(KeyCode.LeftArrow) && turn)
        {
            rot -= 2;
            rotLeft -= 1;
            transform.eulerAngles = new Vector3(0, rot, 0);

            if (rotLeft >= -15)
            {
                wheel1.transform.localRotation = Quaternion.Euler(0, rotLeft, 0);
                wheel2.transform.localRotation = Quaternion.Euler(0, rotLeft - 180, 0);
            }

            if (rotLeft >= -15)
            {
                rotRight = rotLeft;
                rotFront = rotLeft;
            }
            else
            {
                rotRight = -15;
                rotFront = -15;
            }
        }
        else//gdy nie skrecasz
            if (rotFront >= 0)
        {
            // With no steering key, a positive angle eases back by 1 degree a frame, so 10 becomes
            // 0 after 10 frames.
            if (rotFront != 0)
            {
                rotFront -= 1;
                wheel1.transform.localRotation = Quaternion.Euler(0, rotFront, 0);
                wheel2.transform.localRotation = Quaternion.Euler(0, rotFront + 180, 0);
                if (rotFront != 0)
                {
                    rotLeft = rotFront;
                    rotRight = rotFront;
                }
                else
                {
                    rotLeft = 0;
                    rotRight = 0;
                }
            }
        }
        else if (rotLeft <= 0 && rotLeft != 0)
        {
            // A negative angle eases back toward 0 in the same one-degree steps.
            rotFront += 1;
            wheel1.transform.localRotation = Quaternion.Euler(0, rotFront, 0);
            wheel2.transform.localRotation = Quaternion.Euler(0, rotFront - 180, 0);
            if (rotFront != 0)
            {
                rotLeft = rotFront;
                rotRight = rotFront;
            }
            else
            {
                rotLeft = 0;
                rotRight = 0;
            }

        }
        // rgFreeze is read every frame, so it decides the constraints; a direct change to them
        // lasts only until the next frame.
        if (rgFreeze == false)
        {
            rg.constraints = orginal;
        }
        else if (rgFreeze == true)
        {
            rg.constraints = RigidbodyConstraints.FreezeAll;
        }

    }

    void WheelMove()
    {
        foreach (GameObject wheel in wheels)
        {
            //wheelowanie jakie takie
            wheelRot += 1;
            wheel.transform.Rotate(new Vector3(wheelRot, 0, 0));
        }
    }

    void OnCollisionEnter(Collision col)
    {
        // A brand hit plays the crash clip, flashes the indicator and stops driving for one second
        // through the brand coroutine.
        if (col.gameObject.tag == "brand")
        {
            audioo.Stop();
            audioo.loop = false;
            audioo.clip = bum;
            audioo.Play();
            if (!audioo.isPlaying)
            {
                audioo.loop = true;
                audioo.clip = silnik;
            }
            StartCoroutine("red");
            brands = false;
            StartCoroutine("brand");
        }
        // Player-tagged hits cost 10 health while mg.redWin is false; green-tagged hits only flash
        // and cost nothing.
        if (col.gameObject.tag == "Player" && !mg.redWin)
        {
            audioo.Stop();
            audioo.loop = false;
            audioo.clip = bum;
            audioo.Play();
            if (!audioo.isPlaying)
            {
                audioo.loop = true;
                audioo.clip = silnik;
            }
            health -= 10;
            StartCoroutine("red");
            col.transform.rotation = col.transform.localRotation;
        }
        if (col.gameObject.tag == "green" && !mg.redWin)
        {
            audioo.Stop();
            audioo.loop = false;
            audioo.clip = bum;
            audioo.Play();
            if (!audioo.isPlaying)
            {
                audioo.loop = true;
                audioo.clip = silnik;
            }
            StartCoroutine("red");
            col.transform.rotation = col.transform.localRotation;
        }
    }

    void OnCollisionStay(Collision col)
    {
        // During contact the indicator stays on while health exceeds 10 and mg.yellowWin is false.
        if (col.gameObject.tag == "Player" && health > 10 && !mg.yellowWin)
        {
            if (!mg.TwoPlayers)
            {
                buttonRed.SetActive(true);
            }
            else if (mg.TwoPlayers)
            {
                hurtTwo.SetActive(true);
            }
        }
        if (col.gameObject.tag == "green" && health > 10 && !mg.yellowWin)
        {
            if (!mg.TwoPlayers)
            {
                buttonRed.SetActive(true);
            }
            else if (mg.TwoPlayers)
            {
                hurtTwo.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Leaving contact hides the indicator, but only while health is above 10.
    /// </summary>
    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "Player" && health > 10)
        {
            if (!mg.TwoPlayers)
            {
                buttonRed.SetActive(false);
            }
            else if (mg.TwoPlayers)
            {
                hurtTwo.SetActive(false);
            }
        }
        if (col.gameObject.tag == "green" && health > 10)
        {
            if (!mg.TwoPlayers)
            {
                buttonRed.SetActive(false);
            }
            else if (mg.TwoPlayers)
            {
                hurtTwo.SetActive(false);
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "pkt6" && jeden == true)
        {
            // Every checkpoint subtracts 150 and then stores the result, so at timeB 180 pkt6
            // stores 30 in mc1 and mg.t1Yellow; only one branch runs per trigger.
            timeB -= 150;
            mc1 = timeB;
            mg.t1Yellow = mc1;
            trzy = true;
            jeden = false;

        }
        else if (col.gameObject.tag == "pkt2" && dwa == true)
        {

            timeB -= 150;
            mc2 = timeB;
            mg.t1Yellow = mc2;
            cztery = true;
            // cztery starts false, so pkt4 has no effect until pkt2 has been passed.
            dwa = false;
        }
        else if (col.gameObject.tag == "pkt3" && trzy == true)
        {

            timeB -= 150;
            mc3 = timeB;
            mg.t1Yellow = mc3;
            jeden = true;
            trzy = false;
        }
        else if (col.gameObject.tag == "pkt4" && cztery == true)
        {

            timeB -= 150;
            mc4 = timeB;
            mg.t1Yellow = mc4;
            dwa = true;
            cztery = false;
        }
        if (col.gameObject.tag == "miliord")
        {
            granica.SetActive(false);
            mg.showPo1 = true;
        }
        if (col.gameObject.tag == "2")
        {

            mg.showmeta = true;
        }
        if (col.gameObject.tag == "3")
        {
            // The win flag is set only if Lap2 already reads Laps:2/2.
            if(Lap2.text == "Laps:2/2")
            mg.yellowWin = true;
        }
        if (col.gameObject.tag == "lap")
        {

            // Each lap trigger steps the label from 0/2 to 1/2 to 2/2; once at 2/2 it stays.
            if (Lap2.text == "Laps:0/2")
            {
                
                    Lap2.text = "Laps:1/2";
               

            }
            else if (Lap2.text == "Laps:1/2")
            {
               
                    Lap2.text = "Laps:2/2";
             

            }

        }
    }
    public float health = 100;
    bool brands = true;
    public float timer = 30;
    /// <summary>
    /// Found by name through StartCoroutine; it sets brands again and resets timer after one
    /// second.
    /// </summary>
    IEnumerator brand()
    {
        yield return new WaitForSeconds(1);
        brands = true;
        timer = 30;
    }
    /// <summary>
    /// Shows the indicator for the current mode for 0.2 seconds, then hides it.
    /// </summary>
    IEnumerator red()
    {
        if (!mg.TwoPlayers)
        {
            buttonRed.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            buttonRed.SetActive(false);
        }
        else if (mg.TwoPlayers)
        {
            hurtTwo.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            hurtTwo.SetActive(false);
        }
    }
}
