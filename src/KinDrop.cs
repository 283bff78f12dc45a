/*
 * Each frame until it succeeds, casts a ray 50 units along the object's local down and, on the
 * first hit, enables its CharacterController and stops checking.
 */
using UnityEngine;

public class KinDrop : MonoBehaviour {

    public GameObject loadingPanel;
    public GameObject settingsPanel;
    bool Loaded = false;
    // Update is called once per frame
    void Update()
    {
        if (Loaded == false)
        {
            Vector3 down = transform.TransformDirection(Vector3.down);
            if (Physics.Raycast(transform.position, down, 50))
            {
                GetComponent<CharacterController>().enabled = true;
                Loaded = true;
            }
        }
	}
}
