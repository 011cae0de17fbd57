/*
 * Scrubber that also runs in edit mode. Each Update gathers this object's UITweener components,
 * stores their combined length, and samples them all at factor times that length.
 */
using UnityEngine;
using System.Collections.Generic;
using NTween;

[ExecuteInEditMode]
public class TweenSimulate : MonoBehaviour {
	[Range(0f, 1f)]
	public float factor;
	public float length;
	public float time;
	public bool run;

	private List <UITweener> _tweens = new List<UITweener>();

	public void Update()
	{
		GetComponents(_tweens);
		length = TweenBlendDriver.CalcuTweensLength(_tweens);
		time = factor * length;
		TweenBlendDriver.SampleTweens(_tweens, time);
	}
}
