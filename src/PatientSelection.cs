/*
 * Turns taps on this scene's buttons into a patient choice. Picking boy or girl stores it in
 * PlayerPrefs under "Patient", shows the matching tick and reveals the next button. The next
 * button then loads a scene chosen from that stored value, and the back button returns to the main
 * scene.
 */
using System;
using UnityEngine;

public class PatientSelection : MonoBehaviour {
	//audio
	AudioSource[] sounds;
	AudioSource nextSound;
	AudioSource backSound;
	AudioSource selectionSound;

	// Use this for initialization
	void Start () {
		sounds = this.GetComponents<AudioSource> ();
		// Sounds are taken by index from this object's AudioSource components, so the object needs
		// at least four of them in this order.
		nextSound = sounds [1];
		backSound = sounds [2];
		selectionSound = sounds [3];
	}
	
	// Update is called once per frame
	void Update () {
		//pointer of handler
		if (Input.GetMouseButtonDown (0)) {
			Vector2 mousePosition = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (mousePosition), Vector2.zero);
						
			if (hit) {
				if (hit.transform.name.Equals("btnBoy")){
					selectionSound.Play();
					PlayerPrefs.SetString ("Patient", "Boy");
					GameObject.Find ("tickBoy").renderer.enabled=true;
					GameObject.Find ("tickGirl").renderer.enabled=false;
					// Enabling both the collider and the renderer makes the next button visible
					// and hittable by the raycast.
					GameObject.Find ("btnNext").collider2D.enabled=true;
					GameObject.Find("btnNext").renderer.enabled=true;
				}else if(hit.transform.name.Equals("btnGirl")){
					selectionSound.Play();
					PlayerPrefs.SetString ("Patient", "Girl");
					GameObject.Find ("tickGirl").renderer.enabled=true;
					GameObject.Find ("tickBoy").renderer.enabled=false;
					GameObject.Find ("btnNext").collider2D.enabled=true;
					GameObject.Find("btnNext").renderer.enabled=true;
				}else if(hit.transform.name.Equals("btnPre")){
					//load the menu scene.
					backSound.Play();
					Application.LoadLevel("main");
				}else if(hit.transform.name.Equals("btnNext")){
					//go to the particular activity. differ for boy and girl detection.
					nextSound.Play();
					// Any stored value other than "Boy" leads to the girl scene.
					if(PlayerPrefs.GetString("Patient").Equals("Boy"))
						Application.LoadLevel("BoyCleaningEyes");
					else Application.LoadLevel("GirlCleaningEyes");
				}		
			}
		}
	}
}
