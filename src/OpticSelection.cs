/*
 * Lets the player pick one optic by touch. Each new touch's hit is compared with every entry of
 * optics. The matching entry and the message at the same index are shown, btnNext is shown and
 * enabled, and the index is saved to PlayerPrefs as Optic. Non-matching entries are hidden, so
 * only the latest pick stays visible. A hit on btnNext loads the game-over scene for the saved
 * patient. clickButtons repeats this logic for mouse clicks.
 */
using UnityEngine;

public class OpticSelection : MonoBehaviour {

	public GameObject[] optics;
	/// <summary>
	/// messages is indexed in step with optics, so it needs at least as many entries.
	/// </summary>
	public GameObject[] messages;
	public GameObject btnNextPressed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		foreach (Touch touch in Input.touches) {
			// Only TouchPhase.Began is handled, so holding a finger down does not repeat the
			// selection.
			if (touch.phase == TouchPhase.Began) {
			
				Vector2 mouseDown = new Vector2(touch.position.x, touch.position.y);
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mouseDown), Vector2.zero);
				if (hit) {
					
					for (int i = 0; i < optics.Length; i++) {
						if (hit.transform.name.Equals (optics [i].transform.name)) {
							
							optics [i].transform.GetComponent<Renderer> ().enabled = true;
							messages [i].transform.GetComponent<Renderer> ().enabled = true;
							GameObject.Find ("btnNext").GetComponent<Renderer> ().enabled = true;
							GameObject.Find ("btnNext").GetComponent<Collider2D> ().enabled = true;
							// Saves the zero-based index, so picking the third optic stores 2.
							PlayerPrefs.SetInt ("Optic", i);



						} else if (hit.transform.name.Equals ("btnNext")) {
							
							btnNextPressed.GetComponent<Renderer> ().enabled = true;
							if (PlayerPrefs.GetString ("Patient").Equals ("Boy")) {
								Application.LoadLevel ("BoyGameover");
							} else {
								Application.LoadLevel ("GirlGameover");
							}
						} else {
							
							optics [i].transform.GetComponent<Renderer> ().enabled = false;
							messages [i].transform.GetComponent<Renderer> ().enabled = false;
						}
					}
				}
			} 
		}
	}

	void clickButtons(){
		if (Input.GetMouseButtonDown (0)) {
			
			Vector2 mouseDown = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mouseDown), Vector2.zero);
			if (hit) {
				
				for (int i = 0; i < optics.Length; i++) {
					if (hit.transform.name.Equals (optics [i].transform.name)) {
						
						optics [i].transform.GetComponent<Renderer> ().enabled = true;
						messages [i].transform.GetComponent<Renderer> ().enabled = true;
						GameObject.Find ("btnNext").GetComponent<Renderer> ().enabled = true;
						GameObject.Find ("btnNext").GetComponent<Collider2D> ().enabled = true;
						PlayerPrefs.SetInt ("Optic", i);
						

							
					} else if (hit.transform.name.Equals ("btnNext")) {
					
						btnNextPressed.GetComponent<Renderer> ().enabled = true;
						if (PlayerPrefs.GetString ("Patient").Equals ("Boy")) {
							Application.LoadLevel ("BoyGameover");
						} else {
							Application.LoadLevel ("GirlGameover");
						}
					} else {
	
						optics [i].transform.GetComponent<Renderer> ().enabled = false;
						messages [i].transform.GetComponent<Renderer> ().enabled = false;
					}
				}
			}
		}
	}
}
