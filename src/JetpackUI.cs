/*
 * Panel buttons that reveal the jetpack and hide its offer button and panel, either directly or
 * after requesting an interstitial ad; closing only hides the panel.
 */
using UnityEngine;

public class JetpackUI : MonoBehaviour {
    public GameObject jetPack;
    public GameObject thisButton;
    public GameObject jetpackPanel;

    public void jetPackButton(){
        enableJET();
    }

    public void closeMenu(){
        jetpackPanel.SetActive(false);
    }

	void enableJET(){
        jetPack.SetActive(true);
        thisButton.SetActive(false);
        jetpackPanel.SetActive(false);
    }
    public void watchVideo(){
        GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(0f);
        enableJET();
    }

}
