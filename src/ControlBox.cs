/*
 * Runs a two-click sequence. Clicking the dropper swaps it for the first control prefab, and
 * clicking the tissue then swaps it for the second. btnNext loads the vision scene for the patient
 * saved in PlayerPrefs. Once btnNext's renderer is switched on, each frame sets the smiling face,
 * plays the success sound once and launches a firework about every second.
 */
using UnityEngine;

public class ControlBox : MonoBehaviour {

	public GameObject[] controls;
	public GameObject[] plasts;
	public GameObject firework;

	private AudioSource[] sounds;
	AudioSource nextSound;
	AudioSource successSound;


	float fireworktime;  //determine delay time for fireworks

	/// <summary>
	/// intControl is the step counter, going 0, 1, 2. The dropper reacts only at 0 and the tissue
	/// only at 1, so they must be clicked in that order. ifSuccess limits the success sound to one
	/// play.
	/// </summary>
	int intControl, intPlast, ifSuccess;

	// Use this for initialization
	void Start () {
		intControl = 0;
		intPlast = 0;
		fireworktime = 0;
		ifSuccess = 0;
		sounds = GetComponents<AudioSource>();
		// Indices 1 and 2 mean this object needs at least three AudioSources.
		nextSound = sounds[1];
		successSound = sounds[2];


	}

	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {

			Vector2 mouseDown = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			// With a zero direction the cast tests only the clicked point, returning the 2D
			// collider under the cursor, if any.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mouseDown), Vector2.zero);
			if (hit) {

				if (hit.transform.name.Equals ("dropper") && (intControl == 0)) {
					Destroy (hit.transform.gameObject);
					Instantiate (controls [0], hit.transform.position, Quaternion.identity);
					intControl = 1;
				} else if (hit.transform.name.Equals("tissue") && intControl == 1) {
					Destroy (hit.transform.gameObject);
					Instantiate (controls [1], hit.transform.position, Quaternion.identity);
					intControl = 2;
				} else if (hit.transform.name.Equals ("btnNext")) {
					nextSound.Play();
					if (PlayerPrefs.GetString ("Patient").Equals ("Boy")) {
						Application.LoadLevel ("BoyVision");
					} else {
						Application.LoadLevel ("GirlVision");
					}
				}

			}
		}

		if (GameObject.Find ("btnNext").GetComponent<Renderer> ().enabled) {

			GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = false;
			GameObject.Find ("smile").GetComponent<Renderer> ().enabled = true;

			fireworktime += Time.deltaTime;
			if (fireworktime > 1.0f) {
				if (ifSuccess == 0) {
					successSound.Play ();
					ifSuccess = 1;
				}
				// The z value is a distance from the camera, so each firework lands at a random
				// screen point halfway to the far clip plane.
				Vector3 randompos = Camera.main.ScreenToWorldPoint (new Vector3 (Random.Range (0, Screen.width), Random.Range (0, Screen.height), Camera.main.farClipPlane / 2f));
				GameObject spawned = (GameObject)Instantiate (firework, randompos, Quaternion.identity);
				spawned.GetComponent<Renderer> ().sortingLayerName = "controls";
				fireworktime = 0;
			}
		}
	}
}
