/*
 * Runs a Unity car race against two AI rivals, or a two-player split race in which the second
 * human takes the yellow slot. Start caches the rival and driver scripts, hides the end, pause and
 * lap-info panels, and lays out the scene for the chosen mode. The start buttons run the odli
 * countdown coroutine, which unlocks movement, the race timer and pausing. Each frame, Update
 * refreshes the best-time label, advances the timer and camera effects, and then runs ranking,
 * win, lap-info, loss and pause checks in that order. CheckWin reads the colours that checkFirst
 * gives the rank labels, so that ordering matters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Menager : MonoBehaviour {
	//Miejsca ustawienie aut
	public GameObject player;
	public GameObject yellowCar;
	public GameObject greenCar;

	//Skrypty Aut Rywali
	MoveRIVAL mv1;
	/// <summary>
	/// Start fills mv1 from greenCar and this one from yellowCar, so the green branches below act
	/// on mv1 and the yellow branches on mv2.
	/// </summary>
	MoveRival2 mv2;
	Drive dv; // gracz 1
	public Text first;
	public Text second;
	public Text third;
	/// <summary>
	/// checkFirst compares these three values every frame, and the lowest value is ranked first.
	/// </summary>
	public float t1Player;
	public float t1Yellow;
	public float t1Green;
	public bool Get1;
	public bool Get2;
	public bool Get3;
	public bool Get4;
	public GameObject po;
	public GameObject po1;
	public GameObject po2;
	public bool showPo1;
	public bool showmeta;
	public bool showPo2;
	public bool showmeta2;
	public Text time;
	/// <summary>
	/// Camera pitch in degrees. While kamZnika is set, Update lowers it by one per frame from 87
	/// down to 25.
	/// </summary>
	float obrotKamery = 87; //  obrot kamery
	/// <summary>
	/// True while the game is not paused. StopGame uses it to choose whether Escape pauses or
	/// resumes.
	/// </summary>
	bool escape = true;
	public bool win;
	/// <summary>
	/// Accumulated race seconds. czas is its truncated integer, so 12.9 s displays as 12.
	/// </summary>
	float timer;
	int czas;
	public Text odliczanie;
	public GameObject camer;
	bool letCountTime;
	bool startCount;
	public bool let;
	public GameObject tabele;
	public GameObject znikaj;
	public bool kamZnika;
	public bool redWin;
	public bool yellowWin;
	public bool greenWin;
	public Text firstt;
	public Text secondd;
	public Text thirdd;

	//last table
	public GameObject LastTable;
	public GameObject cameraaRed;
	public GameObject cameraaYellow;
	public GameObject cameraaGreen;
	public GameObject koniec; // przegrales
	public bool endGame;

	bool obP=true;
	bool obP2=true;

	//two players
	public GameObject carRed2;
	Drive1 dv1;
	public GameObject came;
	public GameObject came1;
	public bool TwoPlayers;
	public GameObject firstCam;
	public Text timeUp;
	public Text timeDown;
	public GameObject tabelaUp;
	public GameObject tabelaDown;
	public GameObject tabela1;

	public GameObject kurCamera;
	public GameObject czarny;

	AudioSource muzyka;
	public Text snd;
	public Text snd2;
	bool turn;
	bool pause;
	public GameObject pausa;
	public bool ItCanDoIt;
	public GameObject musicOn;
	public GameObject musicOff;

	//ortografiki
	public Camera ortRed;
	public GameObject ortCamRed;
	public Camera ortRed2;
	public GameObject ortCamRed2;
	bool camRedOrt;

	public Camera ortRed1;
	public GameObject ortCamRed1;
	public Camera ortRed3;
	public GameObject ortCamRed3;
	public Text cameraRed1;
	public Text cameraYellow1;
	bool camRedOrt1;

	/// <summary>
	/// Start size for the orthographic zoom. Update adds 0.2 per frame in two 0.1 steps while the
	/// size is at most 10, so the zoom stops after about 46 frames.
	/// </summary>
	float sizeOrtRed=1;
	float sizeOrtRed1=1;

	//the best time
	public Text TheBest;
	public int TheBestTime1;
	public int TheBestTime2;
	public int TheBestTime3;
	public int TheBestTime4;

	public int currentTime1;
	public int currentTime2;
	public int currentTime3;
	public int currentTime4;

	public Text map1;
	/// <summary>
	/// Lets ChangeTheBest run only once per race. Only Start resets it.
	/// </summary>
	bool betterOne;
	bool czasStop=true;

	void Start () {
		//Przypisanie do skryptów
		mv1 = greenCar.GetComponent<MoveRIVAL> ();
		mv2 = yellowCar.GetComponent<MoveRival2> ();
		dv = player.GetComponent<Drive> ();
		dv1 = carRed2.GetComponent<Drive1> ();
		//do muzyki
		muzyka = GetComponent<AudioSource> ();
		// The lap-info panels po1 and po2 stay hidden until showMeta sees showPo1 or showmeta set.
		po.SetActive(true);
		po1.SetActive(false);
		po2.SetActive(false);
		//wylaczam end table
		LastTable.SetActive(false);
		//wylaczenie kamer
		cameraaYellow.SetActive(false);
		cameraaGreen.SetActive(false);
		//wylaczenie pauzy
		pausa.SetActive(false);
		musicOff.SetActive (false);
		//curser
		Cursor.visible = true;
		Cursor.lockState = CursorLockMode.None;

		pause = false;
		kamZnika = false;
		let = false;
		endGame = false;
		ItCanDoIt = false;
		betterOne = true;


		//2players
		if (TwoPlayers) {
			firstCam.SetActive (true);
			player.SetActive (false);
			carRed2.SetActive (false);
			yellowCar.SetActive (false);
		} 

		else {
			firstCam.SetActive (false);
			carRed2.SetActive (false);
			yellowCar.SetActive (true);
		}

		// The placeholders stay until checkFirst finds a strict ordering of the three times.
		first.color = Color.red;
		first.text = "XXX";
		second.color = Color.green;
		second.text = "XXX";
		third.color = Color.yellow;
		third.text = "XXX";

		//Predkosc dla AI
		mv1.agent.speed = mv1.speed*Time.fixedDeltaTime;
		mv2.agent.speed = mv2.speed*Time.fixedDeltaTime;

	}

	/// <summary>
	/// Saves a record only when the time is strictly lower than the stored one, for the first map
	/// whose flag equals its index. Update seeds a missing record as 9999, so a first finish of 47
	/// shows "The Best: 47" and stores 47, while an equal time leaves the record as it is.
	/// </summary>
	void ChangeTheBest(){

				// Menu and Exit set every map flag to 9, which matches none of these tests.
				if (PlayerPrefs.GetInt("map1")==1) {
					if (currentTime1<PlayerPrefs.GetInt("theBest1")) {
						map1.text = "The Best: "+currentTime1.ToString();
						PlayerPrefs.SetInt ("theBest1", currentTime1);
					}
				}


				else if (PlayerPrefs.GetInt ("map2") == 2) {
					if (currentTime2<PlayerPrefs.GetInt("theBest2")) {
						map1.text = "The Best: "+currentTime2.ToString();
						PlayerPrefs.SetInt ("theBest2", currentTime2);
					}
				}

				else if (PlayerPrefs.GetInt ("map3") == 3) {
					if (currentTime3<PlayerPrefs.GetInt("theBest3")) {
						map1.text = "The Best: "+currentTime3.ToString();
						PlayerPrefs.SetInt ("theBest3", currentTime3);
					}
				}

				else if (PlayerPrefs.GetInt ("map4") == 4) {
					if (currentTime4<PlayerPrefs.GetInt("theBest4")) {
						map1.text = "The Best: "+currentTime4.ToString();
						PlayerPrefs.SetInt ("theBest4", currentTime4);
					}
				}
			}

	void Update () {
		//tabela czasu najlepszego
		if (PlayerPrefs.GetInt ("map1") == 1) {
			// A key that was never stored reads as 0. Both 0 and 9999 are turned into the 9999 "no
			// record" value and shown as XXX.
			if (PlayerPrefs.GetInt ("theBest1") == 9999||PlayerPrefs.GetInt("theBest1")==0) {
				map1.text = "The Best: XXX";
				PlayerPrefs.SetInt ("theBest1", 9999);
			}

			else if (PlayerPrefs.GetInt ("theBest1") != 9999) {
				map1.text = "The best: "+PlayerPrefs.GetInt ("theBest1").ToString();
			}
		}

		else if (PlayerPrefs.GetInt ("map2") == 2) {
			if (PlayerPrefs.GetInt ("theBest2") == 9999||PlayerPrefs.GetInt("theBest2")==0) {
				map1.text = "The Best: XXX";
				PlayerPrefs.SetInt ("theBest2", 9999);
			}

			else if (PlayerPrefs.GetInt ("theBest2") != 9999) {
				map1.text = "The best: "+PlayerPrefs.GetInt ("theBest2").ToString();
			}
		}

		// The map3 and map4 checks are separate ifs rather than else-ifs, so if several flags
		// match, the last block to run sets the label.
		if (PlayerPrefs.GetInt ("map3") == 3) {
			if (PlayerPrefs.GetInt ("theBest3") == 9999||PlayerPrefs.GetInt("theBest3")==0) {
				map1.text = "The Best: XXX";
				PlayerPrefs.SetInt ("theBest3", 9999);
			}

			else if (PlayerPrefs.GetInt ("theBest3") != 9999) {
				map1.text = "The best: "+PlayerPrefs.GetInt ("theBest3").ToString();
			}
		}

		if (PlayerPrefs.GetInt ("map4") == 4) {
			if (PlayerPrefs.GetInt ("theBest4") == 9999||PlayerPrefs.GetInt("theBest4")==0) {
				map1.text = "The Best: XXX";
				PlayerPrefs.SetInt ("theBest4", 9999);

			}

			else if (PlayerPrefs.GetInt ("theBest4") != 9999) {
				map1.text = "The best: "+PlayerPrefs.GetInt ("theBest4").ToString();
			}
		}

		//odmierzanie czasu
		if(letCountTime){
			timer += Time.deltaTime;
			czas = (int)timer;
			time.text = "Race time: " + czas.ToString (); 
			timeUp.text = "Race time: " + czas.ToString ();
			timeDown.text = "Race time: " + czas.ToString ();
		}

		//obracanie kamerami
		if (obrotKamery >= 25 && kamZnika) {
			camer.transform.localRotation = Quaternion.Euler (obrotKamery, 0, 0);
			came.transform.localRotation = Quaternion.Euler (obrotKamery, 0, 0);
			came1.transform.localRotation = Quaternion.Euler (obrotKamery, 0, 0);
			obrotKamery--;

		} 

		else if (obrotKamery <= 25) {
			let = true;
			obrotKamery = 25;
			kamZnika = false;
		}


		//przyblizanie kamer
		if (camRedOrt && sizeOrtRed <= 10) {
			ortRed.orthographicSize = sizeOrtRed;
			sizeOrtRed += 0.1f;
			ortRed2.orthographicSize = sizeOrtRed;
			sizeOrtRed += 0.1f;
		}

		if (camRedOrt1 && sizeOrtRed1 <= 10) {
			ortRed1.orthographicSize = sizeOrtRed1;
			sizeOrtRed1 += 0.1f;
			ortRed3.orthographicSize = sizeOrtRed1;
			sizeOrtRed1 += 0.1f;
		}

		//funkcje na cały czas
		checkFirst (t1Player, t1Green, t1Yellow);
		CheckWin ();
		showMeta ();
		PlayerLost ();
		StopGame ();
	}

	void showMeta(){
		//po przejechaniu kola pokazuja sie info
		if (showPo1) {
			po1.SetActive (true);
		}
		if (showmeta) {
			po2.SetActive (true);
		}
	}

	/// <summary>
	/// Handles the six strict orderings of the three times. When any two times are equal, no branch
	/// matches and the previous labels remain. For example, P=3, G=5, Y=4 takes the second branch
	/// and shows Red, Yellow, Green. Text and colour are set in mixed order, but each branch ends
	/// with matching pairs.
	/// </summary>
	void checkFirst(float t1P, float t1G, float t1Y){

		// umieszczanie porzadku aut
		if (t1P<t1G && t1P<t1Y && t1G<t1Y) {
			//player , green, yellow
			first.color = Color.red;
			first.text = "Red";
			second.color = Color.green;
			second.text = "Green";
			third.color = Color.yellow;
			third.text = "Yellow";
		} 

		else if (t1P<t1G && t1P <t1Y && t1G>t1Y) {
			//1,y,3,green
			first.color = Color.red;
			first.text = "Red";

			second.color = Color.yellow;
			third.text = "Green";

			third.color = Color.green;
			second.text = "Yellow";
		}

		else if (t1G<t1P && t1G<t1Y && t1P<t1Y) {
			//gree,play,yellow
			first.color = Color.green;
			second.text = "Red";

			second.color = Color.red;
			first.text = "Green";

			third.color = Color.yellow;
			third.text = "Yellow";
		}

		else if (t1G<t1P && t1G<t1Y && t1P>t1Y) {
			//green, yello, red
			first.color = Color.green;
			third.text = "Red";

			second.color = Color.yellow;
			first.text = "Green";

			third.color = Color.red;
			second.text = "Yellow";
		}

		else if (t1Y<t1P && t1Y<t1G && t1P<t1G) {
			//yell, play, green
			first.color = Color.yellow;
			second.text = "Red";
			second.color = Color.red;

			third.text = "Green";
			third.color = Color.green;

			first.text = "Yellow";
		}

		else if (t1Y<t1P && t1Y<t1G && t1P>t1G) {
			//yell 4 green 3
			first.color = Color.yellow;
			third.text = "Red";

			second.color = Color.green;
			second.text = "Green";
			third.color = Color.red;
			first.text = "Yellow";

		}
	}

	/// <summary>
	/// Runs every frame, so each block repeats for as long as its flag stays true. A car's final
	/// place is copied from whichever rank label currently carries that car's colour.
	/// </summary>
	void CheckWin(){ // GLOWNA FUNKCJA
		//1. STOP
		//2. SAVE DATA

		//player wins
		if (redWin) {
			//player  stop
			dv.rgFreeze = true;

			if (first.color == Color.red) { //w zaleznosci od miejsca zapisuje na np. 1 lub 2 lub 3 miesjce itp
				firstt.text = "Red";
				firstt.color = Color.red;
			} else if (second.color == Color.red) {
				secondd.text = "Red";
				secondd.color = Color.red;
			} else if (third.color == Color.red) {
				thirdd.text = "Red";
				thirdd.color = Color.red;
			}

		// In single-player mode, the camera of whichever AI car is ranked third is enabled when
		// red finishes.
		if (!TwoPlayers) {
			if (third.color == Color.green) {
				//znikanie zielonej
				cameraaGreen.SetActive (true);
			} else if (third.color == Color.yellow) {
				//znikanie zoltej
				cameraaYellow.SetActive (true);
			}
		}

            // All four current times get the same race time. ChangeTheBest then picks the one that
            // matches the active map flag.
            if (betterOne)
            {
            	currentTime1 = czas;
				currentTime2 = czas;
				currentTime3 = czas;
				currentTime4 = czas;
				betterOne=false;
            	ChangeTheBest(); //sprawdza czy zrobiles najlepszy czas    
            }

			//timer
			dv.go = false;
			dv.timer = 0;

			if(!TwoPlayers){
				cameraaRed.SetActive (false);
			}
		}

		//yellow wins
		if (yellowWin) {

			//ai + player stop
			if (TwoPlayers) {
				dv1.rgFreeze = true;

			} else if (!TwoPlayers) {
				mv2.rg.constraints = RigidbodyConstraints.FreezeAll;
			}
			//zapisanie miejsca
			if (first.color == Color.yellow) {
				firstt.text = "Yellow";
				firstt.color = Color.yellow;
			} else if (second.color == Color.yellow) {
				secondd.text = "Yellow";
				secondd.color = Color.yellow;
			} else if (third.color == Color.yellow) {
				thirdd.text = "Yellow";
				thirdd.color = Color.yellow;
			}

			//speed off
			mv2.agent.speed = 0;
			//timer off
			dv1.go= false;

			// A yellow finish saves a best time only in two-player mode. betterOne still limits
			// saving to the first finisher who gets there.
			if (betterOne && TwoPlayers) {
				currentTime1 = czas;
				currentTime2 = czas;
				currentTime3 = czas;
				currentTime4 = czas;
				betterOne = false;
				ChangeTheBest (); //sprawdza czy zrobiles najlepszy czas    
			}
		

			if (!TwoPlayers) {
				mv2.rotate = false;
			} 
		}

		//green wins
		if (greenWin) {
			mv1.rg.constraints = RigidbodyConstraints.FreezeAll;

			//zapis miejsc
			if (first.color == Color.green) {
				firstt.text = "Green";
				firstt.color = Color.green;
			} else if (second.color == Color.green) {
				secondd.text = "Green";
				secondd.color = Color.green;
			} else if (third.color == Color.green) {
				thirdd.text = "Green";
				thirdd.color = Color.green;
			}


			//predkosci aut off
			mv1.agent.speed = 0;

			mv1.rotate = false;
		}
			
		//wlaczam teble koncowa i wylaczam wszystko co zbedne
		if (greenWin && redWin && yellowWin) {
			LastTable.SetActive (true);
			tabele.SetActive (false);
			cameraaYellow.SetActive (false);
			cameraaRed.SetActive (true);
			cameraaGreen.SetActive (false);
			mv1.rotate = false;
			mv2.rotate = false;
			Cursor.visible = true;
			dv.rgFreeze = true;
			dv1.rgFreeze = true;


		}

	}

	/// <summary>
	/// Pausing is refused until odli sets ItCanDoIt, about 4 s after the countdown starts. escape
	/// false marks the paused state, so the next Escape press takes the resume branch.
	/// </summary>
	void StopGame(){
		//przyklady kiedy wchodzimy w pauze
		if (Input.GetKeyDown (KeyCode.Escape) && escape && ItCanDoIt) {
			Cursor.visible = true;

			pausa.SetActive (true);
			mv1.agent.speed = 0;
			mv2.agent.speed = 0;

			dv1.go = false;
			dv.go = false;
			letCountTime = false;
			escape = false;
			mv1.rotate = false;
			mv2.rotate = false;

			dv.rgFreeze = true;
			dv1.rgFreeze = true;
		} 

		//wyjscie z pauzy
		else if (Input.GetKeyDown (KeyCode.Escape) && !escape) {
			pausa.SetActive (false);
			mv1.agent.speed = mv1.speed*Time.fixedDeltaTime;
			mv2.agent.speed = mv2.speed*Time.fixedDeltaTime;

			dv1.go = true;
			dv.go = true;
			letCountTime = true;
			escape = true;

			mv1.rotate = true;
			mv2.rotate = true;

			Cursor.visible = false;

			dv.rgFreeze = false;
			dv1.rgFreeze = false;
		}
	}

	/// <summary>
	/// Button version of the Escape resume branch. It must restore the same flags, including
	/// escape, or the next Escape press would try to resume again instead of pausing.
	/// </summary>
	public void ClickedReturn(){
		pausa.SetActive (false);
		mv1.agent.speed = mv1.speed*Time.fixedDeltaTime;
		mv2.agent.speed = mv2.speed*Time.fixedDeltaTime;

		dv1.go = true;
		dv.go = true;
		letCountTime = true;
		escape = true;

		mv1.rotate = true;
		mv2.rotate = true;

		Cursor.visible = false;

		dv.rgFreeze = false;
		dv1.rgFreeze = false;
	}

	/// <summary>
	/// endGame latches once both rivals have won before red. After that, the loss screen and the
	/// stopped state are reapplied every frame.
	/// </summary>
	void PlayerLost(){
		//jak rywale skoncza to ty przegrales
		if (greenWin && yellowWin && !redWin) {
			endGame = true;
		}
		if (endGame) {
			tabele.SetActive (false);
			cameraaYellow.SetActive (false);
			cameraaRed.SetActive (true);
			cameraaGreen.SetActive (false);
			mv1.rotate = false;
			mv2.rotate = false;
			koniec.SetActive (true);
			dv.go = false;
			dv.timer = 0;
			mv2.agent.speed = 0;
			mv1.agent.speed = 0;
		}
	}
		
	/// <summary>
	/// Started by name through StartCoroutine, so renaming the method breaks both start buttons. It
	/// waits three 1-second steps, releases all four movers and the timer at "Go", then clears the
	/// text one second later and allows pausing.
	/// </summary>
	IEnumerator odli(){
		//odliczanie za kazdym razem
		Cursor.visible = false;

		odliczanie.text = "3";
		yield return new WaitForSeconds (1);
		odliczanie.text = "2";
		yield return new WaitForSeconds (1);
		odliczanie.text = "1";
		yield return new WaitForSeconds (1);
		odliczanie.text = "Go";

		// Two-player mode shows the upper and lower time tables; single-player mode shows the
		// single table.
		if (TwoPlayers) {
			tabelaUp.SetActive (true);
			tabelaDown.SetActive (true);
			tabela1.SetActive (false);
		} else if (!TwoPlayers) {
			tabelaUp.SetActive (false);
			tabelaDown.SetActive (false);
			tabela1.SetActive (true);
		}

		tabele.SetActive (true);

		mv1.go = true;
		mv2.go = true;
		dv.go = true;
		dv1.go = true;
		letCountTime = true;

		yield return new WaitForSeconds (1);
		odliczanie.text = " ";

		ItCanDoIt = true;
	}

	/// <summary>
	/// The orthographic camera follows the exact label text. Any text other than "1 Person" or "3
	/// Person" leaves camRedOrt unchanged.
	/// </summary>
	public void OnClickStart(){ // metoda do wywolywania w buttonie
		//for single player
		Cursor.visible = false;
		TwoPlayers = false;
		kamZnika = true;
		StartCoroutine ("odli");
		znikaj.SetActive(false);
		firstCam.SetActive (false);
		player.SetActive (true);
		yellowCar.SetActive (true);
		dv.Lap.text = "Laps:0/2";
		carRed2.SetActive (false);

		//korekcja kamery  ortograficznej
		if (cameraRed1.text == "1 Person") {
			camRedOrt = false;
			ortCamRed.SetActive (false);

		} else if (cameraRed1.text == "3 Person") {
			camRedOrt = true;
			ortCamRed.SetActive (true);
		}

	}

	/// <summary>
	/// Enables both red cars and hides the yellow AI car. The second human then drives in its place
	/// through dv1.
	/// </summary>
	public void TurnOnTwoPlayers(){
		//button do 2 graczy
		Cursor.visible = false;
		TwoPlayers = true;

		kurCamera.SetActive (true);
		firstCam.SetActive (false);
		camer.SetActive (false);
		znikaj.SetActive (false);
		player.SetActive (true);
		carRed2.SetActive (true);
		yellowCar.SetActive (false);
		kamZnika = true;
		StartCoroutine ("odli");
		dv.Lap2.text = "Laps:0/2";
		czarny.SetActive (true);

		// Each player's orthographic camera is chosen from that player's own label, and the result
		// sets that player's zoom flag for Update.
		if (cameraRed1.text == "1 Person") {
			camRedOrt = false;
			ortCamRed2.SetActive (false);
		} else if (cameraRed1.text == "3 Person") {
			camRedOrt = true;
			ortCamRed2.SetActive (true);
		}

		if (cameraYellow1.text == "1 Person") {
			camRedOrt1 = false;
			ortCamRed3.SetActive (false);
		} else if (cameraYellow1.text == "3 Person") {
			camRedOrt1 = true;
			ortCamRed3.SetActive (true);
		}
	}
			
	/// <summary>
	/// turn true means the music is muted. Each call flips the state and keeps both labels and both
	/// icons in step.
	/// </summary>
	public void TurnMusic(){
		//wlaczenie i wylaczenie muzyki
		if (turn) {
			muzyka.mute = false;
			turn = false;
			snd.text = "MUSIC:ON";
			snd2.text = "MUSIC:ON";
			musicOff.SetActive (false);
			musicOn.SetActive (true);
		} 

		else if (!turn) {
			turn = true;
			muzyka.mute = true;
			snd.text = "MUSIC:OFF";
			snd2.text = "MUSIC:OFF";
			musicOn.SetActive(false);
			musicOff.SetActive (true);
		}
	}
		
	/// <summary>
	/// The label itself stores the choice. The start buttons read it when the race begins.
	/// </summary>
	public void OnCameraChangedRed(){
		//zmiana kamery z bliskiej dalekiej
		if (cameraRed1.text == "1 Person") {
			cameraRed1.text = "3 Person";
		} else if (cameraRed1.text == "3 Person") {
			cameraRed1.text = "1 Person";
		}

	}

	public void OnCameraChangedYellow(){
		if (cameraYellow1.text == "1 Person") {
			cameraYellow1.text = "3 Person";
		} else if (cameraYellow1.text == "3 Person") {
			cameraYellow1.text = "1 Person";
		}

	}
		
	/// <summary>
	/// LoadScene takes effect at the end of the frame, so the flag resets below still run. A value
	/// of 9 clears every map selection.
	/// </summary>
	public void Menu(){
		SceneManager.LoadScene (0);
		PlayerPrefs.SetInt ("map1",9);
		PlayerPrefs.SetInt ("map2",9);
		PlayerPrefs.SetInt ("map3",9);
		PlayerPrefs.SetInt ("map4",9);
	}
	public void Exit(){
		Application.Quit ();
		PlayerPrefs.SetInt ("map1",9);
		PlayerPrefs.SetInt ("map2",9);
		PlayerPrefs.SetInt ("map3",9);
		PlayerPrefs.SetInt ("map4",9);
	}

	//reset czterech map
	public void Reset1(){
		// Build indices 1 to 4 reload the four maps. Index 0 is the scene Menu loads.
		SceneManager.LoadScene (1);
	}
	public void Reset2(){
		SceneManager.LoadScene (2);
	}
	public void Reset3(){
		SceneManager.LoadScene (3);
	}
	public void Reset4(){
		SceneManager.LoadScene (4);
	}
}
