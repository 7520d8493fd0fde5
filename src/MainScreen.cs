/*
 * Watches for a click on btnPlay. It then shows the pressed sprite, loads the patientselection
 * scene and plays the next sound.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class MainScreen : MonoBehaviour {
	
	private BannerView bannerView;
	private InterstitialAd interstitial;

	public GameObject btnPressed;


    private AudioSource[] sounds;
    AudioSource nextSound;

    // Use this for initialization
    void Start () {

        sounds = GetComponents<AudioSource>();
        // Index 1 needs at least two AudioSources on this object.
        nextSound = sounds[1];
    }

	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0)){
			
			Vector2 mouseDown = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mouseDown), Vector2.zero);
			if(hit){
				// Clicks that hit nothing, or hit any other collider, are ignored.
				if(hit.transform.name.Equals("btnPlay")){
					GameObject.Find ("play-pressed").GetComponent<Renderer>().enabled = true;

					Application.LoadLevel("patientselection");
                    nextSound.Play();
                }
			}
		}
	}
}
