/*
 * Coordinate spaces: anchored, world or local.
 */
using UnityEngine;
namespace SyneLio
{
	public enum CSpace
	{
		Anchored,
		World,
		Local,
	}
}
