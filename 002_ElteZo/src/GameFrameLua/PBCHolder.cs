/*
 * A component that only holds an array of text assets, empty by default.
 */
using UnityEngine;

namespace GameFrameLua
{
	public class PBCHolder : MonoBehaviour
	{
		public TextAsset[] pbc_files = new TextAsset[0];
	}
}
