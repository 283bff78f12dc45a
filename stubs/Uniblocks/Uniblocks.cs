// Stands in for the Uniblocks voxel engine: a flat world (block 1 wherever y <= 0) with the changes made to it, saved and loaded whole.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Uniblocks
{
	/// <summary>Voxel (x, y, z) is one unit wide about that point. A scene's Engine starts from the last saved world, and its collider answers Physics.Raycast.</summary>
	public class Engine : Collider
	{
		static Dictionary<(int, int, int), ushort> world = new(), saved = new();

		public Engine() { world = new Dictionary<(int, int, int), ushort>(saved); }

		public static ushort GetVoxel(int x, int y, int z) => world.TryGetValue((x, y, z), out ushort id) ? id : (ushort)(y <= 0 ? 1 : 0);
		public static void SetVoxel((int, int, int) index, ushort id) { world[index] = id; }

		public static void SaveWorld() { SaveWorldInstant(); }

		public static void SaveWorldInstant()
		{
			saved = new Dictionary<(int, int, int), ushort>(world);
			Console.WriteLine("World saved");
		}

		/// <summary>The block's prefab: like an asset, it is not in the scene.</summary>
		public static GameObject GetVoxelGameObject(ushort voxelId)
		{
			var prefab = new GameObject("Block " + voxelId).AddComponent<VoxelEvents>().gameObject;
			GameObject.scene.Remove(prefab);
			return prefab;
		}

		/// <summary>Walks the ray voxel by voxel: the first solid one within range, or null.</summary>
		public static VoxelInfo VoxelRaycast(Vector3 origin, Vector3 direction, float range, bool ignoreTransparent)
		{
			direction = direction.normalized;
			float[] from = { origin.x, origin.y, origin.z }, step = { direction.x, direction.y, direction.z }, next = new float[3];
			int[] index = new int[3];
			for (int i = 0; i < 3; i++)
			{
				index[i] = (int)MathF.Floor(from[i] + 0.5f);
				next[i] = step[i] == 0 ? float.PositiveInfinity : (index[i] + MathF.Sign(step[i]) * 0.5f - from[i]) / step[i];
			}
			var adjacent = (index[0], index[1], index[2]);
			for (float distance = 0; distance <= range;)
			{
				if (GetVoxel(index[0], index[1], index[2]) != 0)
					return new VoxelInfo { index = (index[0], index[1], index[2]), adjacentIndex = adjacent, distance = distance };
				adjacent = (index[0], index[1], index[2]);
				int a = next[0] < next[1] ? (next[0] < next[2] ? 0 : 2) : (next[1] < next[2] ? 1 : 2);
				distance = next[a];
				index[a] += MathF.Sign(step[a]);
				next[a] += 1 / MathF.Abs(step[a]);
			}
			return null;
		}

		public override bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			var info = VoxelRaycast(origin, direction, maxDistance, false);
			hitInfo = new RaycastHit { point = origin + direction * (info?.distance ?? 0), distance = info?.distance ?? 0 };
			return info != null;
		}
	}

	public class VoxelInfo
	{
		public (int, int, int) index, adjacentIndex;
		public float distance;

		public ushort GetVoxel()
		{
			var (x, y, z) = index;
			return Engine.GetVoxel(x, y, z);
		}
	}

	/// <summary>A block's events: button 0 breaks the voxel, button 1 puts the held block beside it.</summary>
	public class VoxelEvents : MonoBehaviour
	{
		public virtual void OnMouseDown(int mouseButton, VoxelInfo voxelInfo)
		{
			if (mouseButton == 0)
				Engine.SetVoxel(voxelInfo.index, 0);
			else if (mouseButton == 1)
				Engine.SetVoxel(voxelInfo.adjacentIndex, ExampleInventory.HeldBlock);
		}
	}

	public class ExampleInventory : MonoBehaviour
	{
		public static ushort HeldBlock;
	}
}
