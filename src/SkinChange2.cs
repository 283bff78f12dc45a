/*
 * Applies at startup the body-part materials saved by SkinChange, indexing each array with its
 * stored PlayerPrefs value.
 */
using UnityEngine;

public class SkinChange2 : MonoBehaviour {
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

    void Start () {
        SetSkin();
    }

    public void SetSkin()
    {
        // GetInt returns 0 for a missing key, so without a saved choice each part gets the first
        // material in its array.
        armG.GetComponent<Renderer>().material = arms[PlayerPrefs.GetInt("Arms")];
        armG2.GetComponent<Renderer>().material = arms[PlayerPrefs.GetInt("Arms")];
        legG.GetComponent<Renderer>().material = legs[PlayerPrefs.GetInt("Legs")];
        legG2.GetComponent<Renderer>().material = legs[PlayerPrefs.GetInt("Legs")];
        torsoG.GetComponent<Renderer>().material = torso[PlayerPrefs.GetInt("Torso")];
        headG.GetComponent<Renderer>().material = head[PlayerPrefs.GetInt("Head")];
    }
}
