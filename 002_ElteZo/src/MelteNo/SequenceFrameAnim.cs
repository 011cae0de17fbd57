/*
 * Cycles an Image through a sprite list, advancing one frame each time the accumulated frame time
 * exceeds stepInterval and wrapping to the first sprite after the last.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace MelteNo
{
	[RequireComponent( typeof(Image) )]
	public class SequenceFrameAnim : MonoBehaviour
	{
		//序列频率
		public float stepInterval = 0.5f;
		
		public List<Sprite> spritesList;
		
		private Image target;
		private int curFrame = 0;
		private float fDelta = 0;
		
		void Awake()
		{
			target = this.GetComponent<Image>() as Image;
			if ( spritesList.Count < 1 )
			{
				Debug.LogError("没有添加序列帧！！！");
			}
		}
		
		public void OnEnable()
		{	
			Reset();
		}
		
		private void Reset()
		{
			curFrame = 0;
			fDelta = 0;
		}

		
		public void Play(int iFrame)
		{
			// An out-of-range index wraps to 0, which is how Update loops after the last sprite.
			if (iFrame >= spritesList.Count)
			{
				iFrame = 0;
			}
			target.sprite = spritesList[iFrame];
			curFrame = iFrame;
		}
		
		void Update ()
		{			
			fDelta += Time.deltaTime;
			if (fDelta > stepInterval)
			{
				// Resetting to 0 drops any overshoot, so each step lasts slightly longer than
				// stepInterval.
				fDelta = 0;
				curFrame++;
				Play(curFrame);				
			}
		}
	}
}
