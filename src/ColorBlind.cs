/*
 * Runs a three-step colour quiz in which the player must tap the objects named "tickred",
 * "tickblue" and "tickgreen" in that order. A correct tap shows that tick, sets the expression and
 * message, plays a sound and resets a timer, and two seconds later Update reveals the next colour
 * and fruit pair. After all three answers, "btnNext" is shown and made clickable, a success sound
 * plays once, "smile" replaces "shocked", and a firework spawns at a random screen point about
 * every second. Tapping "btnNext" loads one of two scenes chosen by the "Patient" preference.
 */
using UnityEngine;

public class ColorBlind : MonoBehaviour {

    /// <summary>
    /// fruit, color and ticks are indexed by question, so each needs at least three entries.
    /// </summary>
    public GameObject[] fruit;
    public GameObject[] color;
    public GameObject[] ticks;
    /// <summary>
    /// expressions[0] marks a correct tap, expressions[1] a new question and expressions[2] a wrong
    /// tap; messages[0] and messages[1] are the correct and wrong texts.
    /// </summary>
    public GameObject[] expressions;
    public GameObject[] messages;

    public GameObject firework;
    /// <summary>
    /// Start reads indices 1 to 3 and never uses index 0, so the object needs at least four
    /// AudioSource components in this order.
    /// </summary>
    private AudioSource[] sounds;
    private AudioSource nextSound;
    private AudioSource selectionSound;
    private AudioSource successSound;
    private float fireworktime = 0f;
    private int ifSuccess = 0;

    /// <summary>
    /// Counts correct answers from 0 to 3 and is also the index of the tick currently accepted.
    /// </summary>
    private int question = 0;
    private float delayfornext = 0f;
    /// <summary>
    /// Set to 1 by a correct tap and cleared once Update reveals the next pair, so the reveal runs
    /// once per answer.
    /// </summary>
    private int preparefornext = 0;

	// Use this for initialization
	void Start () {
        question = 0;
        delayfornext = 0f;
        preparefornext = 0;
        fireworktime = 0f;
        ifSuccess = 0;
        sounds = GetComponents<AudioSource>();
        nextSound = sounds[1];
        selectionSound = sounds[2];
        successSound = sounds[3];
	}
	
	// Update is called once per frame
	void Update () {
        delayfornext += Time.deltaTime;
        clickButtons();
        // For example, after tapping "tickred", question becomes 1 and the timer restarts; about
        // two seconds later, color[1] and fruit[1] show and every tick hides. The question < 3
        // test keeps the final tick visible.
        if (delayfornext > 2f && preparefornext == 1 && question < 3) {
            for (int i = 0; i < 3; i++) {
                if (i == question) {
                    color[i].renderer.enabled = true;
                    fruit[i].renderer.enabled = true;
                } else {
                    color[i].renderer.enabled = false;
                    fruit[i].renderer.enabled = false;
                }
                ticks[i].renderer.enabled = false;
                preparefornext = 0;
            }
            expressions[0].renderer.enabled = false;
            expressions[1].renderer.enabled = true;
            expressions[2].renderer.enabled = false;
        }

        if (question == 3)
        {
            GameObject.Find("btnNext").renderer.enabled = true;
            GameObject.Find("btnNext").collider2D.enabled = true;
            if (ifSuccess == 0)
            {
                successSound.Play();
                ifSuccess = 1;
            }
        }

        // The visibility of "btnNext" is the finish signal, and it is found by name every frame,
        // so the scene needs objects named "btnNext", "shocked" and "smile".
        if (GameObject.Find("btnNext").renderer.enabled)
        {
            GameObject.Find("shocked").renderer.enabled = false;
            GameObject.Find("smile").renderer.enabled = true;
            fireworktime += Time.deltaTime;
            if (fireworktime > 1f)
            {
                // Placing z at half the far clip plane puts the firework in front of the camera,
                // within its view range.
                Vector3 worldFirework = Camera.main.ScreenToWorldPoint(new Vector3(Random.Range(0, Screen.width), Random.Range(0, Screen.height), Camera.main.farClipPlane / 2));
                GameObject spawned = (GameObject)Instantiate(firework, worldFirework, Quaternion.identity);
                spawned.renderer.sortingLayerName = "controls";
                fireworktime = 0f;
            }
        } 
	}

    void clickButtons()
    {
        if (Input.GetMouseButtonDown(0)) {
            Vector2 mousePosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // A zero-length ray returns the 2D collider under the tapped point.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mousePosition), Vector2.zero);
            if (hit) {
                Debug.Log(hit.transform.name);
                // A tick counts only when it matches the current question, so tapping "tickblue"
                // at question 0 falls through to the wrong-answer branch.
                if (hit.transform.name.Equals("tickred") && question == 0)
                {
                    ticks[question].renderer.enabled = true;
                    delayfornext = 0f;
                    question++;
                    preparefornext = 1;
                    expressions[0].renderer.enabled = true;
                    expressions[1].renderer.enabled = false;
                    expressions[2].renderer.enabled = false;
                    messages[0].renderer.enabled = true;
                    messages[1].renderer.enabled = false;
                    selectionSound.Play();
                }
                else if (hit.transform.name.Equals("tickblue") && question == 1)
                {
                    ticks[question].renderer.enabled = true;
                    delayfornext = 0f;
                    question++;
                    preparefornext = 1;
                    expressions[0].renderer.enabled = true;
                    expressions[1].renderer.enabled = false;
                    expressions[2].renderer.enabled = false; 
                    messages[0].renderer.enabled = true;
                    messages[1].renderer.enabled = false;
                    selectionSound.Play();
                }
                else if (hit.transform.name.Equals("tickgreen") && question == 2)
                {
                    ticks[question].renderer.enabled = true;
                    delayfornext = 0f;
                    question++;
                    preparefornext = 1;
                    expressions[0].renderer.enabled = true;
                    expressions[1].renderer.enabled = false;
                    expressions[2].renderer.enabled = false;
                    messages[0].renderer.enabled = true;
                    messages[1].renderer.enabled = false;
                    selectionSound.Play();
                }
                else if (hit.transform.name.Equals("btnNext"))
                {
                    nextSound.Play();
                    // "Boy" loads "BoyLens", and any other value loads "GirlLens".
                    if (PlayerPrefs.GetString("Patient").Equals("Boy"))
                    {
                        Application.LoadLevel("BoyLens");
                    }
                    else
                    {
                        Application.LoadLevel("GirlLens");
                    }
                }
                else
                {
                    // This branch handles every other hit, including ticks tapped out of order or
                    // a second time.
                    expressions[0].renderer.enabled = false;
                    expressions[1].renderer.enabled = false;
                    expressions[2].renderer.enabled = true;
                    messages[1].renderer.enabled = true;
                    messages[0].renderer.enabled = false;
                    selectionSound.Play();
                }
            }
        }
    }
}
