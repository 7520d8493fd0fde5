/*
 * Handles the end screen. btnHome returns to the main scene, and btnRestart reloads the
 * eye-cleaning scene for the boy or girl patient saved in PlayerPrefs.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {


	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {
			
			Vector2 mouseDown = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mouseDown), Vector2.zero);
			if (hit) {
				 if (hit.transform.name.Equals ("btnHome")) {
					Application.LoadLevel("main");
				} 
				else if (hit.transform.name.Equals ("btnRestart")) {
					// Any Patient value other than Boy loads the girl scene.
					if (PlayerPrefs.GetString ("Patient").Equals ("Boy")) {
						Application.LoadLevel("BoyCleaningEyes");
					} else {
						Application.LoadLevel("GirlCleaningEyes");
					}
				}
			}
		}
	        
	}
}
