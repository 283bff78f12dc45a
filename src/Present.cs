/*
 * Runs a 30-second countdown after which the present button can unlock the next block. The number
 * of claims is kept in PlayerPrefs under BlocksClaimed; each claim marks one block's lock key,
 * hides lock overlays of unlocked blocks, restarts the countdown, shows a popup and requests an
 * interstitial. Once 27 blocks are claimed the present object is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class Present : MonoBehaviour {
    bool presentready = false;
    float countdown = 30f;
    public GameObject countDown;
    public GameObject present;
    public GameObject inventory;

	// Use this for initialization
	void Start () {
        if (!PlayerPrefs.HasKey("BlocksClaimed")){
            PlayerPrefs.SetInt("BlocksClaimed", 0);
        }
	}
    public void clickPresent(){
        if (presentready)
        {
            inventory.SetActive(true);
            Debug.Log((PlayerPrefs.GetInt("BlocksClaimed") + 22).ToString() + "lock");
            // Lockable block ids start at 22, so with 3 claims this sets 25lock to 1, the value
            // GameUI reads as unlocked.
            PlayerPrefs.SetInt((PlayerPrefs.GetInt("BlocksClaimed") + 22).ToString() + "lock",1);
            // The scan starts at the block just unlocked, so overlays for lower ids are not
            // touched here.
            for (int i = 22 + PlayerPrefs.GetInt("BlocksClaimed"); i < 49; ++i)
            {
                if (PlayerPrefs.GetInt(i.ToString() + "lock") == 1)
                {
                    GameObject temp = GameObject.Find(i.ToString() + "lock");
                    temp.SetActive(false);
                }
            }
            PlayerPrefs.SetInt("BlocksClaimed", PlayerPrefs.GetInt("BlocksClaimed") + 1);
            presentready = false;
            // Twenty-seven claims cover ids 22 through 48, the whole range the scan above walks.
            if (PlayerPrefs.GetInt("BlocksClaimed") >= 27){
                GameObject.Find("Present").SetActive(false);
            } else {
                countDown.SetActive(true);
                countdown = 30f;
            }

            var popup = new MNPopup("New Block", "You have unlocked a new block!");
            popup.AddAction("Ok", () => { Debug.Log("Ok action callback"); });
            popup.AddDismissListener(() => { Debug.Log("dismiss listener"); });
            popup.Show();
            GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(60f);

        }

    }
	// Update is called once per frame
	void Update () {
        // The countdown only falls below zero once per claim; after that each frame keeps the
        // present ready until it is clicked.
        if (countdown > 0)
        {
            countdown -= Time.deltaTime;
            countDown.GetComponent<Text>().text = Mathf.RoundToInt(countdown).ToString();
        }
        else {
            countDown.SetActive(false);
            presentready = true;
            if (PlayerPrefs.GetInt("BlocksClaimed") >= 27)
            {
                GameObject.Find("Present").SetActive(false);
            }
        }
	}
}
