/*
 * Lets a player cycle each body part through four materials and save the choice. Arms, Legs, Torso
 * and Head step an index down or up, AdjustNums wraps it into 0–3, and SetSkin applies the
 * materials. Done stores the indices in PlayerPrefs and loads the Menu scene.
 */
using UnityEngine;

public class SkinChange : MonoBehaviour
{
	public Material[] arms;
	public Material[] legs;
	public Material[] head;
	public Material[] torso;

	public GameObject armG;
	public GameObject armG2;
	public GameObject legG;
	public GameObject legG2;
	public GameObject torsoG;
	public GameObject headG;

    /// <summary>
    /// Current material indices start at 0; Done saves them under the keys SkinChange2 reads back.
    /// </summary>
    int headi;
    int armsi;
    int legsi;
    int torsoi;

	/// <summary>
	/// An argument of 0 steps back and any other value steps forward.
	/// </summary>
	public void Arms(int i)
	{
		if (i == 0)
		{
			armsi -= 1;
		}
		else
		{
			armsi += 1;
		}
		AdjustNums();
		SetSkin();
	}
	public void Legs(int i)
	{
        if(i == 0)
        {
            legsi -= 1;
        }
        else
        {
            legsi += 1;
        }
        AdjustNums();
        SetSkin();
	}
	public void Torso(int i)
	{
        if (i == 0)
        {
            torsoi -= 1;
        }
        else
        {
            torsoi += 1;
        }
        AdjustNums();
        SetSkin();
	}
	public void Head(int i)
	{
        if (i == 0)
        {
            headi -= 1;
        }
        else
        {
            headi += 1;
        }
        AdjustNums();
        SetSkin();
	}
    /// <summary>
    /// Wraps each index after a single step only: 4 becomes 0 and -1 becomes 3, so each material
    /// array must hold at least four entries.
    /// </summary>
    public void AdjustNums()
    {
        if(armsi == 4)
        {
            armsi = 0;
        }
        else if (armsi == -1)
        {
            armsi = 3;
        }
        if (legsi == 4)
        {
            legsi = 0;
        }
        else if (legsi == -1)
        {
            legsi = 3;
        }
        if (torsoi == 4)
        {
            torsoi = 0;
        }
        else if (torsoi == -1)
        {
            torsoi = 3;
        }
        if (headi == 4)
        {
            headi = 0;
        }
        else if (headi == -1)
        {
            headi = 3;
        }
    }
    public void SetSkin()
    {
        // Both arm objects share one index, and so do both leg objects.
        armG.GetComponent<Renderer>().material = arms[armsi];
        armG2.GetComponent<Renderer>().material = arms[armsi];
        legG.GetComponent<Renderer>().material = legs[legsi];
        legG2.GetComponent<Renderer>().material = legs[legsi];
        torsoG.GetComponent<Renderer>().material = torso[torsoi];
        headG.GetComponent<Renderer>().material = head[headi];
    }
    public void Done()
    {
        PlayerPrefs.SetInt("Head", headi);
        PlayerPrefs.SetInt("Legs", legsi);
        PlayerPrefs.SetInt("Arms", armsi);
        PlayerPrefs.SetInt("Torso", torsoi);
        Application.LoadLevel("Menu");
    }
}
