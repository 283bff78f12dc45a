/*
 * Menu buttons that load the Main, Flat or Menu scenes, requesting interstitials with different
 * arguments; returning to the menu also saves the world instantly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuUI : MonoBehaviour
{
	public void playDefault()
	{
        GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(0.1f);
        SceneManager.LoadScene("Main");
	}
	public void playFlat()
	{
		SceneManager.LoadScene("Flat");
	}
    public void goToMenu(){
        GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(20f);
		SceneManager.LoadScene("Menu");
        Uniblocks.Engine.SaveWorldInstant();
    }
}
