/*
 * Fills a loading bar over three seconds, then hides this canvas and activates the other canvas,
 * the character and the event system object.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

    float loadingTimer = 0;
    bool loadingDone = false;
    public GameObject loadingBar;
    public GameObject parentcanvas;
    public GameObject otherCanvas;
    public GameObject character;
    public GameObject EventsS;

	// Use this for initialization
	void Start () {

       
	}

    public void switchMenus(){
        parentcanvas.SetActive(false);
        otherCanvas.SetActive(true);
        character.SetActive(true);
        EventsS.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        
        if (loadingTimer < 3f)
		{
            loadingTimer += Time.deltaTime;
            // Bar x-scale is elapsed/3, e.g. 1.5 seconds gives 0.5; y and z stay at 0.125 and 1.
            Vector3 temp = new Vector3(loadingTimer / 3f, .125f, 1);
            loadingBar.transform.localScale = temp;
		}
        else {
            // The timer stops growing at 3, so switchMenus is called again on every later Update
            // while this component runs.
            switchMenus();
        }
	}
}
