/*
 * Runs a five-step quiz in which the player must tap objects named "3", "2", "5", "1" and "4" in
 * that order. clickButtons handles each tap. A correct tap ticks the current step, advances
 * question and starts a two-second pause through delayfornext and preparefornext; any other hit
 * shows the wrong-answer face and message. After the pause, Update moves the hand to the next
 * step. Once question reaches 5, it reveals the next button, plays the success sound once and
 * spawns a firework each second.
 */
using System;
using UnityEngine;

public class ShortVision : MonoBehaviour {
	//hand
	public GameObject[] hands;
	public GameObject[] ticks;
	/// <summary>
	/// expressions[0] and messages[1] show on a correct answer, expressions[2] and messages[2] on a
	/// wrong one, and expressions[1] while the next step is shown.
	/// </summary>
	public GameObject[] expressions;
	public GameObject[] messages;
	public GameObject firework;

	//audio
	AudioSource[] sounds;
	AudioSource nextSound;
	AudioSource selectionSound;
	AudioSource successSound;

	//control values
	float fireworktime;
	/// <summary>
	/// Set to 1 after the success sound plays, so the sound plays only once even though the
	/// completion check runs every frame.
	/// </summary>
	int ifSuccess;

	/// <summary>
	/// Counts correct answers from 0 to 5 and also indexes the current step in hands and ticks.
	/// </summary>
	int question;
	/// <summary>
	/// Seconds since the last correct answer; clickButtons resets it to 0.
	/// </summary>
	float delayfornext;
	/// <summary>
	/// Holds 1 from a correct answer until the hand has moved to the next step.
	/// </summary>
	int preparefornext;


	// Use this for initialization
	void Start () {
		question=0;
		delayfornext = 0;
		preparefornext = 0;
		messages [0].renderer.enabled = true;
		
		//for firework
		fireworktime = 0;
		
		//for control
		ifSuccess = 0;

		//for audio
		sounds = this.GetComponents<AudioSource> ();
		// Sounds are taken by index, so the object needs at least four AudioSource components in
		// this order.
		nextSound = sounds [1];
		selectionSound = sounds [2];
		successSound = sounds [3];
	}
	
	// Update is called once per frame
	void Update () {
		//for implement delay after answer
		delayfornext +=Time.deltaTime;

		// Taps are handled before the delay check, so a correct answer in this frame resets
		// delayfornext and the hand waits a full two seconds.
		clickButtons ();

		//if question is changed through answer, show the hand to indicate next number.
		//after changing, prepare flag must be 0
		if (delayfornext>2 && preparefornext==1 && question<5) {
				// For example, after the first correct answer question is 1, so once two seconds
				// pass only hands[1] is shown and all ticks are hidden. The question<5 guard keeps
				// hands[5] from being indexed.
				for (int i=0;i<5;i++){
						if(i==question) hands[i].renderer.enabled =true;
						else hands[i].renderer.enabled=false;
						ticks[i].renderer.enabled =false;
						preparefornext=0;
				}
				expressions[0].renderer.enabled=false;
				expressions[1].renderer.enabled=true;
				expressions[2].renderer.enabled=false;
				messages[1].renderer.enabled=false;
				messages[2].renderer.enabled=false;
		}

		//when everything is finished, next button should reveal.
		if (question == 5) {
			// This runs every frame once all five answers are done.
			GameObject.Find("btnNext").renderer.enabled =true;
			GameObject.Find("btnNext").collider2D.enabled = true;
			if (ifSuccess == 0) {
				successSound.Play();
				ifSuccess=1;
			}
		}
		
		//if complete, influence next button show firework
		if (GameObject.Find ("btnNext").renderer.enabled) {
			// The next button's renderer serves as the completion signal, so from then on this
			// face swap and the firework timer run every frame.
			GameObject.Find("shocked").renderer.enabled=false;
			GameObject.Find("smile").renderer.enabled=true;

			fireworktime +=Time.deltaTime;
			// fireworktime adds up frame time and is reset after each spawn, which gives one
			// firework per second.
			if (fireworktime>1){
				// A random screen point is placed at half the far clip distance and then converted
				// to world space.
				Vector3 worldFirework= Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Random.Range(0,Screen.width), UnityEngine.Random.Range(0,Screen.height),Camera.main.farClipPlane/2f));
				GameObject spawned = (GameObject)Instantiate(firework,worldFirework,Quaternion.identity);
				spawned.renderer.sortingLayerName = "controls";
				fireworktime=0;
			}
		}
	}

	/// <summary>
	/// Clicks the buttons.
	/// </summary>
	void clickButtons(){
		//if mouse is pushed
		if (Input.GetMouseButtonDown (0)) {
						Vector2 mousePosition = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
						RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (mousePosition), Vector2.zero);
						
						if (hit) {
								Debug.Log(hit.transform.name);
								// Each branch accepts only the expected name at its step. For
								// example, at question 2 only "5" counts, and a tap on "3" falls
								// through to the wrong-answer branch.
								if (hit.transform.name.Equals ("3") && question==0) {
										//cover the hand and increase incase correct answer
										selectionSound.Play();
										ticks[question].renderer.enabled=true;
										delayfornext=0;
										question++;
										preparefornext=1;
										
										//for showing smile and happy
										expressions[0].renderer.enabled=true;
										expressions[1].renderer.enabled=false;
										expressions[2].renderer.enabled=false;
										
										//hide shocked message show good message
										messages[1].renderer.enabled=true;
										messages[2].renderer.enabled=false;
										
								} else if (hit.transform.name.Equals ("2") && question==1) {
										selectionSound.Play();
										ticks[question].renderer.enabled=true;
										delayfornext=0;
										question++;
										preparefornext=1;
										expressions[0].renderer.enabled=true;
										expressions[1].renderer.enabled=false;
										expressions[2].renderer.enabled=false;
										
										messages[1].renderer.enabled=true;
										messages[2].renderer.enabled=false;
										
								}else if (hit.transform.name.Equals ("5") && question==2) {
										selectionSound.Play();
										ticks[question].renderer.enabled=true;
										delayfornext=0;
										question++;
										preparefornext=1;
										expressions[0].renderer.enabled=true;
										expressions[1].renderer.enabled=false;
										expressions[2].renderer.enabled=false;
										
										messages[1].renderer.enabled=true;
										messages[2].renderer.enabled=false;
										
								}else if (hit.transform.name.Equals ("1") && question==3) {
										selectionSound.Play();
										ticks[question].renderer.enabled=true;
										delayfornext=0;
										question++;
										preparefornext=1;
										expressions[0].renderer.enabled=true;
										expressions[1].renderer.enabled=false;
										expressions[2].renderer.enabled=false;
										
										messages[1].renderer.enabled=true;
										messages[2].renderer.enabled=false;
										
								}else if (hit.transform.name.Equals ("4") && question==4) {
									selectionSound.Play();
									ticks[question].renderer.enabled=true;
									delayfornext=0;
									question++;
									preparefornext=1;
									expressions[0].renderer.enabled=true;
									expressions[1].renderer.enabled=false;
									expressions[2].renderer.enabled=false;
									
									messages[1].renderer.enabled=true;
									messages[2].renderer.enabled=false;
									
								} else if (hit.transform.name.Equals ("btnNext")){
									//and load the ability detection for color-blind
									nextSound.Play ();
									// The colour scene is picked from the patient stored in
									// PlayerPrefs; any value other than "Boy" leads to the girl
									// scene.
									if(PlayerPrefs.GetString("Patient").Equals("Boy"))
										Application.LoadLevel("BoyColor");
									else Application.LoadLevel("GirlColor");
								} else {
									//for wrong answer
										selectionSound.Play();
										expressions[0].renderer.enabled=false;
										expressions[1].renderer.enabled=false;
										expressions[2].renderer.enabled=true;
										
										messages[1].renderer.enabled=false;
										messages[2].renderer.enabled=true;
								}
				}
		}
	}
}
