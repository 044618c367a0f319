/*
 * Drives a main menu that slides a panel into view, scrolls "info (1)" sideways and offers quit
 * and level-loading handlers. Start caches "info", "info (1)" and four named objects and records
 * their starting positions. Public methods only set flags and targets, and Update then moves
 * objects each frame until a position test ends the motion and the flag is cleared. Nothing moves
 * until Sstart has set start on both this component and the one on "info (1)". Only one motion
 * runs per frame: the first set flag in the else-if chain wins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenMenu : MonoBehaviour {
	/// <summary>
	/// Current y of this object during the opening slide; it starts at its y in Start and grows
	/// each frame.
	/// </summary>
	private float swap;
	private float swapX;
	private int scena;

	GameObject Second;
	GameObject First;
	/// <summary>
	/// Position of "info"; its y is the height "info (1)" must reach before any scrolling can run.
	/// </summary>
	Vector3 pos;
	GameObject jeden;
	GameObject dwa;
	GameObject trzy;
	GameObject cztery;
	Vector3 firstPosjeden;
	Vector3 firstPosdwa;
	Vector3 firstPostrzy;
	Vector3 firstPoscztery;
	bool right;
	bool left;
	bool let1;
	bool let2;
	bool let3;
	bool let4;

	bool let11;
	bool let21;
	bool let31;
	bool let41;

	bool pie;
	bool dru;
	bool trz;
	bool czw;

	bool pie1;
	bool dru1;
	bool trz1;
	bool czw1;

	bool lastR;
	bool lastL;

	/// <summary>
	/// Target x for leftward scrolls started by the Right methods; when a step ends it becomes the
	/// position of the object just brought into place.
	/// </summary>
	Vector3 last;
	/// <summary>
	/// lastEnd and lastBegin both hold jeden's starting position: LastRight scrolls until cztery
	/// reaches it, and LastLeft until jeden returns to it.
	/// </summary>
	Vector3 lastEnd;
	Vector3 lastBegin;
	/// <summary>
	/// Target x for the rightward scrolls started by the Left methods, stored by RightPie,
	/// RightDru, RightTrz and LastRight.
	/// </summary>
	Vector3 last1;
	public bool start;

	MenMenu mm;
	Menager mg;
	/// <summary>
	/// GameObject.Find returns null for a missing name, so every one of these names must exist in
	/// the scene or the reads below throw.
	/// </summary>
	void Start () {
		Second = GameObject.Find ("info (1)");
		First = GameObject.Find ("info");
		jeden = GameObject.Find ("jeden");
		dwa = GameObject.Find ("dwa");
		trzy = GameObject.Find ("trzy");
		cztery = GameObject.Find ("cztery");

		// Both mm and this component need start set before Update moves anything.
		mm = Second.GetComponent<MenMenu> ();

		lastEnd = jeden.transform.position;
		lastBegin = jeden.transform.position;

		pos = First.transform.position;
		swap = transform.position.y;
		swapX = Second.transform.position.x;

		last = jeden.transform.position;
		last1 = jeden.transform.position;

		firstPosjeden = jeden.transform.position;
		firstPosdwa = dwa.transform.position;
		firstPostrzy = trzy.transform.position;
		firstPoscztery = cztery.transform.position;

		Cursor.visible = true;


		start = false;
		lastR = false;
		lastL = false;
		right = false;
		left = false;
		let1 = false;
		let2 = false;
		let3 = false;
		let4 = false;

		let11 = false;
		let21 = false;
		let31 = false;
		let41 = false;

		pie = false;
		dru = false;
		trz = false;
		czw = false;

		pie1 = false;
		dru1 = false;
		trz1 = false;
		czw1 = false;
	}
	
	// Update is called once per frame
	void Update () {
		//opening menu
		if (start && mm.start) {
			// Moves at 1000.5 units per second, about 16.7 per frame at 60 fps, and stops on the
			// first frame the test fails, so it can overshoot by up to one frame's step.
			if (Second.transform.position.y < pos.y) {
				swap += 1000.5f * Time.deltaTime;
				gameObject.transform.position = new Vector3 (transform.position.x, swap, transform.position.z);
			}
			//changing menus order
			else if (pie) {
				// let1 records that at least one frame moved, so pie is cleared only after motion;
				// last then becomes dwa's position, the start point for the next step.
				if (dwa.transform.position.x > last.x && right) {
					Second.transform.position = new Vector3 (Second.transform.position.x - 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
					let1 = true;
				} else if (let1) {
					right = false;
					left = false;
					last = dwa.transform.position;
					let1 = false;
					pie = false;
				}
			} else if (dru) {
				// Same pattern, bringing trzy to last.
				if (trzy.transform.position.x > last.x && right) {
					Second.transform.position = new Vector3 (Second.transform.position.x - 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
					let2 = true;
				} else if (let2) {
					right = false;
					left = false;
					last = trzy.transform.position;
					let2 = false;
					dru = false;
				}
			} else if (trz) {
				// Same pattern, bringing cztery to last.
				if (cztery.transform.position.x > last.x && right) {
					Second.transform.position = new Vector3 (Second.transform.position.x - 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
					let3 = true;
				} else if (let3) {
					right = false;
					left = false;
					last = cztery.transform.position;
					let3 = false;
					trz = false;
				}
			} else if (czw) {
				if (cztery.transform.position.x < last1.x && left) {
					Second.transform.position = new Vector3 (Second.transform.position.x + 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
					let41 = true;

				} else if (let41) {
					left = false;
					let3 = false;
					czw = false;
				}
			} else if (dru1) {
				// Scrolls right until jeden is back at last1, the x it had when RightPie was
				// called.
				if (jeden.transform.position.x < last1.x) {
					Second.transform.position = new Vector3 (Second.transform.position.x + 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);

				} else {
					dru1 = false;
				}
			} else if (trz1) {
				if (dwa.transform.position.x < last1.x) {
					Second.transform.position = new Vector3 (Second.transform.position.x + 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
				
				} else {
					trz1 = false;
				}
			} else if (czw1) {
				if (trzy.transform.position.x < last1.x) {
					Second.transform.position = new Vector3 (Second.transform.position.x + 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
				} else {
					czw1 = false;
				}
			}
			else if (lastR) {
				// Scrolls left until cztery reaches jeden's starting x.
				if (cztery.transform.position.x > lastEnd.x) {
					Second.transform.position = new Vector3 (Second.transform.position.x - 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
				} else {
					lastR = false;
				}
			}
			else if (lastL) {
				// Once jeden is back at its starting x, last is reset so rightward steps begin
				// again from the start.
				if (jeden.transform.position.x < lastBegin.x) {
					Second.transform.position = new Vector3 (Second.transform.position.x + 1000.5f * Time.deltaTime, Second.transform.position.y, Second.transform.position.z);
				} else {
					lastL = false;
					last=jeden.transform.position;
				}
			}
		}
	}


	/// <summary>
	/// Each Right method stores the named object's current position in last1, the target of the
	/// matching Left method: RightPie pairs with LeftDru, RightDru with LeftTrz, RightTrz with
	/// LeftCzw.
	/// </summary>
	public void RightPie(){
		right = true;
		pie = true;
		last1 = jeden.transform.position;
	}
	public void RightDru(){
		right = true;
		dru = true;
		last1 = dwa.transform.position;
	}
	public void RightTrz(){
		right = true;
		trz = true;
		last1 = trzy.transform.position;
	}

	/// <summary>
	/// Left methods don't set last1; they use the value from the latest Right call or LastRight.
	/// </summary>
	public void LeftDru(){
		left = true;
		dru1 = true;
	}
	public void LeftTrz(){
		left = true;
		trz1 = true;
	}
	public void LeftCzw(){
		left = true;
		czw1 = true;
	}


	public void LastRight(){
		lastR = true;
		left = true;
		last1 = jeden.transform.position;
	}
	public void LastLeft(){
		lastL = true;
	}

	/// <summary>
	/// Sets start on both components so the Update condition on either can pass.
	/// </summary>
	public void Sstart(){
		start = true;
		mm.start = true;
	}

	public void Leave(){
		Application.Quit ();
	}

	/// <summary>
	/// Each ChangeScene writes key "mapN" with value N, then loads build index N, so scenes 1 to 4
	/// must be in the build settings.
	/// </summary>
	public void ChangeScene1(){
		PlayerPrefs.SetInt ("map1", 1);
		SceneManager.LoadScene (1);
	}
	public void ChangeScene2(){
		PlayerPrefs.SetInt ("map2", 2);
		SceneManager.LoadScene (2);
	}
	public void ChangeScene3(){
		PlayerPrefs.SetInt ("map3", 3);
		SceneManager.LoadScene (3);
	}
	public void ChangeScene4(){
		PlayerPrefs.SetInt ("map4", 4);
		SceneManager.LoadScene (4);
	}
}
