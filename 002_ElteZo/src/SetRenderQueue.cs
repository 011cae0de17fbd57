/*
 * Each frame, every material on every Renderer of this object and its children gets its render
 * queue set to m_queue.
 */
using UnityEngine;

[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour
{
	public int m_queue = 3000;
		
	protected void Update()
	{
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>())
		{
			foreach (Material material in renderer.materials)
			{
				material.renderQueue = m_queue;
			}
		}
	}
}
