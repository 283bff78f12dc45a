using UnityEngine;

public class ChunkLoaderFollow : MonoBehaviour
{
    public GameObject player;
    // Update is called once per frame
    void Update()
    {
        // Follows the player on X and Z only. Y stays pinned at 0 whatever the player's height.
        Vector3 thisPos = new Vector3(player.transform.position.x, 0f, player.transform.position.z);
        transform.position = thisPos;
    }
}
