using UnityEngine;

public class Patient : MonoBehaviour {

	float eyes_time; //make the eyes blink
	GameObject closed_eyes;

	// Use this for initialization
	void Start () {
		eyes_time = 0;
		closed_eyes = GameObject.Find ("closed_eyes");
			
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		eyes_time += Time.deltaTime;

		// While the dropper exists the eyes stay open so the drops can be placed.
		if (GameObject.Find ("droper(Clone)")) {
			closed_eyes.GetComponent<Renderer> ().enabled = false;
		} else {

			if (eyes_time > 3) {  // close the eyes after 3 seconds
				closed_eyes.GetComponent<Renderer> ().enabled = true;
			}

			// Eyes stay closed for half a second, then the 3.5 second cycle starts again.
			if (eyes_time > 3.5) {  // open the eyes after 3.5 seconds
				closed_eyes.GetComponent<Renderer> ().enabled = false;
				eyes_time = 0;
			}
		}
	}
}
