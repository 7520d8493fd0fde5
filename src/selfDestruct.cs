using System;
using UnityEngine;

public class selfDestruct : MonoBehaviour {
	Color color1;
	Color color2;
	// Use this for initialization
	void Start () {
		// Each hit reads the spot's colour again, so every hit lowers alpha by another 0.33.
		color1 = GameObject.Find ("red-eye-leftspot").renderer.material.color;
		color2 = GameObject.Find ("red-eye-rightspot").renderer.material.color;
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if (col.transform.name.Equals ("red-eye-leftspot")) {
			Destroy(this.gameObject);
			color1 = col.renderer.material.color;
			color1.a-=0.33f;
			col.renderer.material.color = color1;
		}
		if (col.transform.name.Equals ("red-eye-rightspot")) {
			Destroy(this.gameObject);
			color2 = col.renderer.material.color;
			color2.a-=0.33f;
			col.renderer.material.color = color2;
		}
	}
}
