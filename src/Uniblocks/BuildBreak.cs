/*
 * Breaks or places the voxel the camera is aimed at by creating a copy of that voxel's game
 * object, calling its OnMouseDown with 0 to break or 1 to build, then destroying the copy. Each
 * action needs two hits: an engine voxel raycast from the camera within 6 units and a physics ray
 * from this object within 10. On start, a saved X and Z put the player back at height 50.
 */
using UnityEngine;

namespace Uniblocks
{
	public class BuildBreak : MonoBehaviour
	{


        void Start()
        {
            if (PlayerPrefs.HasKey("X")){
                // Only X and Z are stored, as integers rounded by GameUI, so height is fixed at
                // 50.
                Vector3 PlayerPos = new Vector3(PlayerPrefs.GetInt("X"), 50, PlayerPrefs.GetInt("Z"));
                GameObject.Find("FPTouchPlayer").transform.position = PlayerPos;
            }

        }
        public void breakBlock()
        {
            VoxelInfo vox1 = Engine.VoxelRaycast(
          Camera.main.transform.position,
         Camera.main.transform.forward,
         6f, false);

            Vector3 fwd = transform.TransformDirection(Vector3.forward);
            if (vox1 != null && Physics.Raycast(transform.position, fwd, 10))
            {
                GameObject thisVOX = (GameObject)Instantiate(Engine.GetVoxelGameObject(vox1.GetVoxel()));
                thisVOX.GetComponent<VoxelEvents>().OnMouseDown(0, vox1);
                Destroy(thisVOX);
            }
        }
        public void buildBlock()
        {
            VoxelInfo vox1 = Engine.VoxelRaycast(
          Camera.main.transform.position,
         Camera.main.transform.forward,
         6f, false);

            RaycastHit hit;
            Vector3 fwd = transform.TransformDirection(Vector3.forward);

            if (vox1 != null && Physics.Raycast(transform.position, fwd, out hit, 10))
            {
                Vector3 playerPos = GameObject.Find("FPTouchPlayer").transform.position;
                Vector3 wallPos = hit.point;

                // Placing is skipped when the physics hit is within 1.25 units of the player, e.g.
                // a wall 1 unit away places nothing.
                if (Vector3.Distance(playerPos, wallPos) > 1.25f){
                    GameObject thisVOX = (GameObject)Instantiate(Engine.GetVoxelGameObject(vox1.GetVoxel()));
                    thisVOX.GetComponent<VoxelEvents>().OnMouseDown(1, vox1);
                    Destroy(thisVOX);
                }
            }
        }
	}
	}
