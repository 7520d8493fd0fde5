/*
 * Runs the lens-fitting round as a state machine in site. At 0 it waits for Lens3(Clone) on
 * shutter[0], and at 1 it shows the result for two seconds. At 2 it waits for Lens5(Clone) on
 * shutter[1], and at 3 it shows btnNext. Clicking a btnLens button spawns a lens prefab, which
 * Lens moves and docks. The buttons' colliders are off during each pause. Once btnNext is visible,
 * fireworks launch about once a second, and clicking it loads the game-over scene for the saved
 * patient.
 */
using UnityEngine;

public class LensSelection : MonoBehaviour {

	public GameObject[] lens;
	public GameObject[] shutter;
	/// <summary>
	/// Image[0] and Image[1] are swapped as a pair: index 1 is shown while a correct lens sits in
	/// place, and index 0 otherwise.
	/// </summary>
	public GameObject[] Image;
	public GameObject firework;




    private AudioSource[] sounds;
    AudioSource nextSound;
	AudioSource selectionSound;
	AudioSource successSound;

	float fireworktime;
	int ifSuccess;


	float delaytime;
	/// <summary>
	/// site is not set in Start, so it begins at the field default 0.
	/// </summary>
	int site;

	// Use this for initialization
	void Start () {

		delaytime = 0;




        sounds = GetComponents<AudioSource>();
        nextSound = sounds[1];
		selectionSound = sounds[2];
		// Indices up to 3 need at least four AudioSources on this object.
		successSound = sounds[3];

	}

	// Update is called once per frame
	void Update () {
		// delaytime runs constantly and is zeroed when a correct lens is accepted. The pause
		// branches below are else-if, so they check it only on later frames.
		delaytime += Time.deltaTime;

		if (GameObject.Find ("Lens3(Clone)")) {
			if ((!shutter [0].GetComponent<Renderer>().enabled)
				&& ((GameObject.Find ("Lens3(Clone)").transform.position == shutter [0].transform.position) && (site == 0))) {
				delaytime = 0;
				site = 1;
				Image [0].GetComponent<Renderer>().enabled = false;
				Image [1].GetComponent<Renderer>().enabled = true;
				DisableLensClick();
			} 
			else if (delaytime > 2 && (site == 1)) {
				GameObject.Find ("animboard").GetComponent<Renderer>().enabled = false;
				GameObject.Find ("smile").GetComponent<Renderer>().enabled = false;
				GameObject.Find ("shocked").GetComponent<Renderer>().enabled = true;
				GameObject.Find ("sad").GetComponent<Renderer>().enabled = false;
				// Lens docks only on a shutter whose renderer is off, so this swap decides which
				// side can take the next lens.
				shutter [0].GetComponent<Renderer>().enabled = true;
				shutter [1].GetComponent<Renderer>().enabled = false;
				Image [0].GetComponent<Renderer>().enabled = true;
				Image [1].GetComponent<Renderer>().enabled = false;
				site = 2;
				EnableLensClick();
			}
		}

		if (GameObject.Find ("Lens5(Clone)")) {
			
			if (!shutter [1].GetComponent<Renderer>().enabled
				&& ((GameObject.Find ("Lens5(Clone)").transform.position == shutter [1].transform.position) && (site == 2))) {
				delaytime = 0;
				site = 3;				
				Image [0].GetComponent<Renderer>().enabled = false;
				Image [1].GetComponent<Renderer>().enabled = true;
				DisableLensClick();
			} 
			else if (delaytime > 2 && (site == 3)) {
				GameObject.Find ("animboard").GetComponent<Renderer>().enabled = false;
				shutter [0].GetComponent<Renderer>().enabled = false;
				shutter [1].GetComponent<Renderer>().enabled = false;
				Image [0].GetComponent<Renderer>().enabled = true;
				Image [1].GetComponent<Renderer>().enabled = false;
				// Hiding the renderer keeps the object active, so Find still returns Lens5(Clone)
				// and this block keeps being reached.
				GameObject.Find ("Lens5(Clone)").GetComponent<Renderer>().enabled = false;
				GameObject.Find ("btnNext").GetComponent<Renderer>().enabled = true;
				// The lens buttons are not re-enabled after site 3, so later clicks can still
				// reach btnNext but spawn no lenses.
				GameObject.Find ("btnNext").GetComponent<Collider2D>().enabled = true;
				if (ifSuccess == 0)
				{	successSound.Play();
					ifSuccess = 1;
				}
			}
		}
		

		if (GameObject.Find ("btnNext").GetComponent<Renderer> ().enabled) {

			GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = false;
			GameObject.Find ("smile").GetComponent<Renderer> ().enabled = true;

			fireworktime += Time.deltaTime;

			if (fireworktime > 1.0f) {
				Vector3 randompos = Camera.main.ScreenToWorldPoint (new Vector3 (Random.Range (0, Screen.width), Random.Range (0, Screen.height), Camera.main.farClipPlane / 2f));
				GameObject spawned = (GameObject)Instantiate (firework, randompos, Quaternion.identity);
				spawned.GetComponent<Renderer>().sortingLayerName = "controls";
				fireworktime = 0;
			}
		}
		clickButtons ();  //enable lens touches

	}




	void clickButtons(){
		if (Input.GetMouseButtonDown (0)) {
			
			Vector2 mouseDown = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mouseDown), Vector2.zero);
			if (hit) {
				// A hit while an eye is open first resets the face and clears every spawned lens, so
				// only one lens exists at a time; an accepted lens stays.
				if (site == 0 || site == 2)
					DestroyExistingLens();
				// Each lens button spawns its matching prefab at the button's own position, and
				// that copy then follows the pointer via Lens.
				if (hit.transform.name.Equals ("btnLens1")) {
                    selectionSound.Play();
                    Instantiate (lens [0], hit.transform.position, Quaternion.identity);
				}
				else if (hit.transform.name.Equals("btnLens2")) {
                    selectionSound.Play();
                    Instantiate(lens [1], hit.transform.position, Quaternion.identity);
				}
				else if (hit.transform.name.Equals("btnLens3")) {
                    selectionSound.Play();
                    Instantiate(lens [2], hit.transform.position, Quaternion.identity);
				}
				else if (hit.transform.name.Equals("btnLens4")) {
                    selectionSound.Play();
                    Instantiate(lens [3], hit.transform.position, Quaternion.identity);
				}
				else if (hit.transform.name.Equals("btnLens5")) {
                    selectionSound.Play();
                    Instantiate(lens [4], hit.transform.position, Quaternion.identity);
				}
				else if (hit.transform.name.Equals ("btnNext")) {
                    nextSound.Play();
                    if (PlayerPrefs.GetString ("Patient").Equals ("Boy")) {
						Application.LoadLevel ("BoyGameover");
					} else {
						Application.LoadLevel ("GirlGameover");
					}
				}
			}
		}
	}

	/// <summary>
	/// Also resets the face to shocked. Find returns one object per name, so one lens of each kind
	/// is removed per call, which covers the single lens allowed at a time.
	/// </summary>
	void DestroyExistingLens(){
		GameObject.Find ("smile").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("sad").GetComponent<Renderer> ().enabled = false;

		if (GameObject.Find("Lens1(Clone)")) {
			Destroy (GameObject.Find ("Lens1(Clone)"));
		}
		if (GameObject.Find("Lens2(Clone)")) {
			Destroy (GameObject.Find ("Lens2(Clone)"));
		}
		if (GameObject.Find("Lens3(Clone)")) {
			Destroy (GameObject.Find ("Lens3(Clone)"));
		}
		if (GameObject.Find("Lens4(Clone)")) {
			Destroy (GameObject.Find ("Lens4(Clone)"));
		}
		if (GameObject.Find("Lens5(Clone)")) {
			Destroy (GameObject.Find ("Lens5(Clone)"));
		}
	}


	/// <summary>
	/// With the colliders off, the raycast in clickButtons misses these buttons, so no lens can be
	/// spawned during a pause.
	/// </summary>
	void DisableLensClick(){
		GameObject.Find ("btnLens1").transform.GetComponent<Collider2D> ().enabled = false;
		GameObject.Find ("btnLens2").transform.GetComponent<Collider2D> ().enabled = false;
		GameObject.Find ("btnLens3").transform.GetComponent<Collider2D> ().enabled = false;
		GameObject.Find ("btnLens4").transform.GetComponent<Collider2D> ().enabled = false;
		GameObject.Find ("btnLens5").transform.GetComponent<Collider2D> ().enabled = false;
	}

	void EnableLensClick(){
		GameObject.Find ("btnLens1").transform.GetComponent<Collider2D> ().enabled = true;
		GameObject.Find ("btnLens2").transform.GetComponent<Collider2D> ().enabled = true;
		GameObject.Find ("btnLens3").transform.GetComponent<Collider2D> ().enabled = true;
		GameObject.Find ("btnLens4").transform.GetComponent<Collider2D> ().enabled = true;
		GameObject.Find ("btnLens5").transform.GetComponent<Collider2D> ().enabled = true;

		// Re-enabling also clears the excellent and sorry messages left by the previous attempt.
		GameObject.Find ("excellent").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("sorry").GetComponent<Renderer> ().enabled = false;
	}
}
