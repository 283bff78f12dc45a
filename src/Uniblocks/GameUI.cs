/*
 * Drives the in-game block picker and save button. Inventory toggles the inventory panel and save
 * button into opposite states, and SelectBlock sets the held block id and icon, allowing ids below
 * 22 freely and higher ids only when their lock key is 1. Start selects block 1, opens the
 * inventory to find lock overlays, hides those of unlocked blocks, then closes it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Uniblocks
{
	public class GameUI : MonoBehaviour
	{
		/// <summary>
		/// inventory starts false, meaning hidden; first keeps the initial SelectBlock call from
		/// Start from requesting an ad.
		/// </summary>
		bool inventory,first = true;

		public GameObject inventoryG;
        public GameObject saveButton;
		public Sprite[] blocks;
		public Button selectedBlock;

		Image myImageComponent;

		// Use this for initialization
		void Start()
		{
			SelectBlock(1);
			// GameObject.Find only returns active objects, so the panel is shown before searching
			// for lock overlays and hidden again after.
			Inventory();

            for (int i = 22; i < 49; ++i)
            {
                if (PlayerPrefs.GetInt(i.ToString() + "lock") == 1)
                {
                    GameObject temp = GameObject.Find(i.ToString() + "lock");
                    temp.SetActive(false);
                }
            }
            Inventory();
         

        }

        public void savebutton(){
            GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(60f);
            Engine.SaveWorld();
            // Positions are rounded to whole units, so a restored spot can be up to half a unit
            // off in X and Z.
            PlayerPrefs.SetInt("X", Mathf.RoundToInt(GameObject.Find("FPTouchPlayer").transform.position.x));
            PlayerPrefs.SetInt("Z", Mathf.RoundToInt(GameObject.Find("FPTouchPlayer").transform.position.z));
        }

		public void Inventory()
		{
			if (inventory)
			{
				inventory = false;

				inventoryG.SetActive(false);
                saveButton.SetActive(true);
            }

			else
			{
				inventory = true;

				inventoryG.SetActive(true);
                saveButton.SetActive(false);
            }
		}

		public void SelectBlock(int i)
		{
            if(first == false){
                // Every selection after the first requests an interstitial, even when the block
                // turns out to be locked.
                GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(75f);
            } else {
                first = false;
            }

            // Button 8 shows sprite 8 but holds block id 12.
            if (i == 8){
                ExampleInventory.HeldBlock = 12;
                myImageComponent = selectedBlock.GetComponent<Image>();
                // Sprites are indexed from zero, so block i uses blocks[i - 1]; block 22 uses
                // element 21.
                myImageComponent.sprite = blocks[i - 1];
            } else if (i < 22){
                ExampleInventory.HeldBlock = (ushort)i;
                myImageComponent = selectedBlock.GetComponent<Image>();
                myImageComponent.sprite = blocks[i - 1];
            } else if (PlayerPrefs.GetInt(i.ToString()+"lock") == 1){
                ExampleInventory.HeldBlock = (ushort)i;
                myImageComponent = selectedBlock.GetComponent<Image>();
                myImageComponent.sprite = blocks[i - 1];
            } else {
                var popup = new MNPopup("Unlock Blocks!", "Click the big red present button (top left) every 30 seconds to unlock blocks!");
                popup.AddAction("Ok", () => { Debug.Log("Ok action callback"); });
                popup.AddDismissListener(() => { Debug.Log("dismiss listener"); });
                popup.Show();
            }
		}
	}
}
