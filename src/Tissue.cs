/*
 * Moves this object toward the pointer at up to 30 world units per second, keeping it inside the
 * screen area. Each entry into a dirt-tagged object lowers that object's alpha by 0.2, and the
 * object is destroyed once its alpha drops below 0.1. After two are destroyed, the tissue destroys
 * itself and reveals the next button.
 */
using System;
using UnityEngine;

public class Tissue : MonoBehaviour {
	//following tissue
	public Camera cam;
	private float maxWidth;
	private float maxHeight;
	Color color;
	int intDirt;
	
	// Use this for initialization
	void Start () {
		intDirt=0;
		if (cam == null) {
						cam=Camera.main;
				}
		
		
		Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0.0f);
		Vector3 targetWidth = cam.ScreenToWorldPoint (upperCorner);
		float tissueWidth = renderer.bounds.extents.x;
		float tissueHeight = renderer.bounds.extents.y;
		// The limits are the world position of the top-right screen corner minus the half-size of
		// the tissue. Clamping to plus or minus these values treats the view as symmetric about
		// the world origin.
		maxWidth = targetWidth.x - tissueWidth;
		maxHeight = targetWidth.y - tissueHeight;
	}
	
	// Update is called once per frame
	void Update () {
		
		//mouse input object
		Vector3 mousePosition = cam.ScreenToWorldPoint (Input.mousePosition);
		Vector3 targetPos = new Vector3 (mousePosition.x, mousePosition.y, 0.0f);
		
		//move position
		float inBoundsX = Mathf.Clamp (targetPos.x, -maxWidth, maxWidth);
		float inBoundsY = Mathf.Clamp (targetPos.y, -maxHeight, maxHeight);
		targetPos = new Vector3 (inBoundsX, inBoundsY, targetPos.z);
		transform.position = Vector3.MoveTowards (transform.position, targetPos, Time.deltaTime * 30f);

		// This check runs in Update, after the trigger callbacks have raised intDirt.
		if (intDirt == 2) {
			Destroy(transform.gameObject);
			GameObject.Find("btnNext").renderer.enabled = true;
			GameObject.Find("btnNext").collider2D.enabled = true;
		}


	}
	
	void OnTriggerEnter2D(Collider2D col){
		if (col.transform.tag.Equals ("dirt")) {
			color = col.renderer.material.color;
			color.a-=0.2f;
			col.renderer.material.color = color;
			// Starting from alpha 1, successive entries leave about 0.8, 0.6, 0.4, 0.2 and 0, so
			// the fifth entry destroys the dirt.
			if(col.renderer.material.color.a<0.1){
				Debug.Log("Dirt int:"+intDirt);
				Destroy(col.gameObject);
				intDirt++;
			}
		}
	}
}
