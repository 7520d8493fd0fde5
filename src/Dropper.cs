/*
 * Moves the dropper with the pointer until its trigger touches pos1 or pos2, then parks it there
 * and releases three bubbles at drop_pos, one every two seconds. After the first spot it frees the
 * dropper again, shows water1 and enables pos2's collider. After the second spot it removes pos2
 * and itself and reveals the tissue and water2.
 */
using UnityEngine;

public class Dropper : MonoBehaviour {

	public Camera cam;
	public GameObject bubble;

	//maximum and minimun screen positions of the dropper which can go.
	private float maxWidth;
	private float maxHeight;


	GameObject hint;

	/// <summary>
	/// stopDrag 1 means the dropper is parked on a spot. countBubble counts the bubbles released at
	/// the current spot.
	/// </summary>
	int stopDrag, countBubble;
	float bubbleTime;

	// Use this for initialization
	void Start () {
		if (cam == null)
			cam = Camera.main;
			
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetWidths = cam.ScreenToWorldPoint(upperCorner);
		
		float halfObjectWidth = renderer.bounds.extents.x;
		float halfObjectHeight = renderer.bounds.extents.y;
		
		// Clamping to plus or minus these values keeps the sprite half its size inside the edges
		// of a view centred on the world origin.
		maxWidth =  targetWidths.x - halfObjectWidth;
		maxHeight = targetWidths.y - halfObjectHeight;

		stopDrag = 0;
		bubbleTime = 0;
		countBubble = 0;

	}
	
	// Update is called once per frame
	void FixedUpdate () {

		if (stopDrag == 1) {

			bubbleTime += Time.deltaTime;
		 }


		if (stopDrag == 0) {
			Vector3 pos = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector3 targetPos = new Vector3(pos.x, pos.y, 0.0f);
			float clampedWidthPosition = Mathf.Clamp(targetPos.x, -maxWidth, maxWidth);
			float clampedHeightPosition = Mathf.Clamp(targetPos.y, -maxHeight, maxHeight);
			targetPos = new Vector3(clampedWidthPosition, clampedHeightPosition, targetPos.z);
			// MoveTowards caps travel at 30 world units per second, so the dropper trails fast
			// pointer moves.
			transform.position = Vector3.MoveTowards(transform.position, targetPos, Time.deltaTime * 30);

		}

		// bubbleTime is zeroed after each bubble, so the three bubbles at one spot take just over
		// six seconds.
		if ((bubbleTime > 2) && (countBubble < 3) && (stopDrag == 1)) {
			Debug.Log("Create Buuble");
			Instantiate(bubble, GameObject.Find("drop_pos").transform.position, Quaternion.identity);
			bubbleTime = 0;
			countBubble++;
			

		}


		if (countBubble == 3) {
			if (GameObject.Find("pos1")){
				Destroy (GameObject.Find("pos1"));
				stopDrag = 0;
				GameObject.Find ("water1").GetComponent<Renderer>().enabled = true;
				GameObject.Find ("pos2").GetComponent<Collider2D>().enabled = true;
				// Resetting the count keeps this block from running again until three new bubbles
				// have been released.
				countBubble = 0;

			}

			else{
				Destroy (GameObject.Find("pos2"));
				Destroy (this.transform.gameObject);
				countBubble = 0;
				GameObject.Find ("tissue").GetComponent<Renderer>().enabled = true;
				GameObject.Find ("tissue").GetComponent<Collider2D>().enabled = true;
				GameObject.Find ("water2").GetComponent<Renderer>().enabled = true;
			}

		}
	}

	void OnTriggerEnter2D (Collider2D col){
		if (col.transform.name.Equals ("pos1")) {
			rigidbody2D.transform.position = GameObject.Find("pos1").transform.position;
			stopDrag = 1;

		}

		else if (col.transform.name.Equals ("pos2")) {
			rigidbody2D.transform.position = GameObject.Find("pos2").transform.position;
			stopDrag = 1;
		}
	}


}
