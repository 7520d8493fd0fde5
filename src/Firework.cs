using UnityEngine;

public class Firework : MonoBehaviour {




	// Use this for initialization
	void Start () {

		// Each firework removes itself two seconds after spawning.
		Destroy (this.gameObject, 2);

	}
	

}
