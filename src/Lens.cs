/*
 * Makes a spawned lens follow the pointer until its trigger enters a shutter whose renderer is
 * hidden, then snaps it onto that shutter and freezes it. The right shutter accepts Lens3(Clone)
 * and the left accepts Lens5(Clone). A match shows the smile, animboard and excellent; any other
 * lens shows sad and sorry. Lens1, Lens2 and Lens4 clones sitting on a shutter destroy themselves
 * half a second later.
 */
using UnityEngine;

public class Lens : MonoBehaviour {

	public Camera cam;

	//maximum and minimun screen positions of the lens which can go.
	private float maxWidth;
	private float maxHeight;
	/// <summary>
	/// Left at its default 0, so a new lens follows the pointer at once. 1 freezes it after it
	/// docks.
	/// </summary>
	private int stopDrag;
	
	// Use this for initialization
	void Start () {
		if (cam == null)
			cam = Camera.main;
		
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetWidths = cam.ScreenToWorldPoint(upperCorner);
		
		// Subtracting half the sprite size makes the lens edge, not its centre, meet the limit.
		float halfObjectWidth = renderer.bounds.extents.x;
		float halfObjectHeight = renderer.bounds.extents.y;
		
		maxWidth =  targetWidths.x - halfObjectWidth;
		maxHeight = targetWidths.y - halfObjectHeight;
	}

	void Update () {
		
		if (stopDrag == 0) {
			Vector3 pos = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector3 targetPos = new Vector3(pos.x, pos.y, 0.0f);
			float clampedWidthPosition = Mathf.Clamp(targetPos.x, -maxWidth, maxWidth);
			float clampedHeightPosition = Mathf.Clamp(targetPos.y, -maxHeight, maxHeight);
			targetPos = new Vector3(clampedWidthPosition, clampedHeightPosition, targetPos.z);
			// At 30 units per second the lens glides toward the pointer rather than jumping.
			transform.position = Vector3.MoveTowards(transform.position, targetPos, Time.deltaTime * 30);

		}

		// The names carry the (Clone) suffix that Instantiate adds. Vector3 equality is
		// approximate, and the snap in OnTriggerEnter2D sets the exact shutter position, so this
		// test holds once the lens has docked. Lens3 and Lens5 are not listed, so they are not
		// destroyed here.
		if (((this.transform.name.Equals ("Lens1(Clone)")) || (this.transform.name.Equals ("Lens2(Clone)")) || (this.transform.name.Equals ("Lens4(Clone)"))) && (((this.transform.position == GameObject.Find ("shuter_right").transform.position) || (this.transform.position == GameObject.Find ("shuter_left").transform.position)))) {

				Destroy (this.transform.gameObject, 0.5f);
			
		}
	}

	void OnTriggerEnter2D (Collider2D col){

		//if the lens can be affixed to the target alignment then it fix to the particular position and show the user messages to the right and wrong choices

		if ((col.transform.name.Equals ("shuter_right")) && !col.GetComponent<Renderer>().enabled) {
			transform.position = col.transform.position;

			stopDrag = 1;
			if (transform.name.Equals ("Lens3(Clone)")) {
				GameObject.Find ("smile").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("sad").GetComponent<Renderer> ().enabled = false;

				GameObject.Find ("animboard").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("excellent").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("sorry").GetComponent<Renderer> ().enabled = false;

			} else {
				GameObject.Find ("smile").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("sad").GetComponent<Renderer> ().enabled = true;

				GameObject.Find ("excellent").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("sorry").GetComponent<Renderer> ().enabled = true;
			}
		} else if ((col.transform.name.Equals ("shuter_left")) && !col.GetComponent<Renderer>().enabled) {
			transform.position = col.transform.position;

			stopDrag = 1;
			if (transform.name.Equals ("Lens5(Clone)")) {
				GameObject.Find ("smile").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("sad").GetComponent<Renderer> ().enabled = false;
				
				GameObject.Find ("animboard").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("excellent").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("sorry").GetComponent<Renderer> ().enabled = false;
				
			} else {
				GameObject.Find ("smile").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("shocked").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("sad").GetComponent<Renderer> ().enabled = true;
				
				GameObject.Find ("excellent").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("sorry").GetComponent<Renderer> ().enabled = true;
			}
		}
	}
}
