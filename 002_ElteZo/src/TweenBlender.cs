/*
 * Replays a sampled resource animation on a target Transform while bending it so the animation
 * ends at a requested local position, rotation or scale. The builder methods only fill a pending
 * parameter struct. StartBlend copies that struct into the active one, measures the animation, and
 * works out the offsets and the blend duration. Each UpdateBlend then steps a state machine: the
 * animation plays unchanged before the first key time, is time-stretched while the extra offset is
 * lerped in between the key times, and plays out with the full offset before the exact target
 * values and the completion callback are applied.
 */
using System;
using UnityEngine;
using NTween;

public class TweenBlender
{
	/// <summary>
	/// 资源tween数据接口
	/// </summary>
	public interface IResourceTween
	{
		Transform BlendTarget { get; }
		void SampleAnimation(float time);
		float Duration { get; }
		float KeyTime1 { get; }
		float KeyTime2 { get; }
		/// <summary>
		/// Gets the name of the tween.
		/// only used to show error
		/// </summary>
		/// <value>The name of the tween.</value>
		string TweenName { get; }
	}

	private IResourceTween _resTween;

	/// <summary>
	/// 运行时信息
	/// </summary>
	private class ResTweenInfo
	{
		// 首关键帧变换数据
		public Vector3 beginPosition;
		public Vector3 endPosition;
		public Quaternion beginRotation;
		public Quaternion endRotation;
		// 整段动画变换数据
		public Vector3 offset;
		public Quaternion rotate;
		// 关键帧间变换数据
		public Vector3 fixOffset;
		public float fix1_time;
		public float fix2_time;
		public float distance;
		public float duration;
	}

	public struct BlenderPlayParam
	{
		public Vector3 position;
		public bool positionFlag;
		public Quaternion rotation;
		public bool rotationFlag;
		public Vector3 scale;
		public bool scaleFlag;
		public Action<float> blendStartCallback;
		public Action blendEndCallback;
		public Action callback;
		public bool immediateMode;
		/// <summary>
		/// Multiplies every UpdateBlend delta. The struct default of 0 freezes the blend, so Speed
		/// must be given a positive value before StartBlend.
		/// </summary>
		public float speed;
	}

	/// <summary>
	/// Runs Idle, BlendIn, Blending, BlendOut, then back to Idle; one large delta can pass through
	/// several states in a single UpdateBlend.
	/// </summary>
	enum BlendState
	{
		Idle,
		BlendIn,
		Blending,
		BlendOut,
	}
	/// <summary>
	/// 设置最小过渡时间
	/// 负数和0表示无限制
	/// </summary>
	/// <param name="duration">Duration.</param>
	public void SetMinBlendDuration(float duration)
	{
		_minBlendDuration = duration;
	}

	/// <summary>
	/// 设置最大过渡时间
	/// 负数和0表示无限制
	/// </summary>
	/// <param name="duration">Duration.</param>
	public void SetMaxBlendDuration(float duration)
	{
		_maxBlendDuration = duration;
	}

	private ResTweenInfo _resTweenInfo;
	/// <summary>
	/// _blendParam drives the running blend; _tempPram collects the next chain of builder calls,
	/// and StartBlend copies it over and then clears it.
	/// </summary>
	private BlenderPlayParam _blendParam;
	private BlenderPlayParam _tempPram;
	/// <summary>
	/// The Base values re-apply the target's pose at StartBlend relative to the animation's start;
	/// the other three hold the extra change needed to reach the requested target.
	/// </summary>
	private Vector3 _blendOffset;
	private Vector3 _blendOffsetBase;
	private Quaternion _blendRotate;
	private Quaternion _blendRotateBase;
	private Vector3 _blendScale;
	private Vector3 _blendScaleBase;

	private float _elapseTime;
	private BlendState _blendState;
	/// <summary>
	/// 开始融合后，实际过渡时间
	/// 在Teleport融合模式下，有可能会比预估时间快
	/// </summary>
	private float _blendDuration;

	/// <summary>
	/// 最小融合时间
	/// </summary>
	private float _minBlendDuration = -1f;

	/// <summary>
	/// 最大融合时间
	/// </summary>
	private float _maxBlendDuration = -1f;

	public TweenBlender(Transform root, IResourceTween tween)
	{
		_resTween = tween;
	}

	public void StopBlend()
	{
		_blendState = BlendState.Idle;
	}

	public void ResetTempParam()
	{
		_tempPram = new BlenderPlayParam();
	}

	/// <summary>
	/// 设置动画为立即过渡模式
	/// 仅在开始过渡后，才有作用调用
	/// </summary>
	/// <param name="immediateMode">设置为true为立即模式</param>
	/// <returns></returns>
	public TweenBlender ImmediateMode(bool immediateMode)
	{
		_tempPram.immediateMode = immediateMode;
		return this;
	}

	/// <summary>
	/// 将模型设置的最终变换
	/// </summary>
	public TweenBlender TransformTo(Transform target)
	{
		_tempPram.position = target.localPosition;
		_tempPram.positionFlag = true;

		_tempPram.rotation = target.localRotation;
		_tempPram.rotationFlag = true;

		_tempPram.scale = target.localScale;
		_tempPram.scaleFlag = true;

		return this;
	}

	public TweenBlender MoveTo(Vector3 targetPosition)
	{
		_tempPram.position = targetPosition;
		_tempPram.positionFlag = true;
		return this;
	}
	public TweenBlender Speed(float speed)
	{
		_tempPram.speed = speed;
		return this;
	}
	public TweenBlender ScaleTo(Vector3 scale)
	{
		_tempPram.scale = scale;
		_tempPram.scaleFlag = true;
		return this;
	}
	public TweenBlender RotationTo(Quaternion rotation)
	{
		_tempPram.rotation = rotation;
		_tempPram.rotationFlag = true;
		return this;
	}

	public TweenBlender RotationTo(Vector3 rotation)
	{
		return RotationTo(Quaternion.Euler(rotation));
	}

	public TweenBlender OnBlendStart(Action<float> callback)
	{
		// Delegates are combined, so repeated calls before StartBlend all run.
		_tempPram.blendStartCallback += callback;
		return this;
	}

	public TweenBlender OnBlendStop(Action callback)
	{
		_tempPram.blendEndCallback += callback;
		return this;
	}

	public TweenBlender OnComplete(Action callback)
	{
		_tempPram.callback += callback;
		return this;
	}

	/// <summary>
	/// 设置融合时间至资源动画开始时
	/// </summary>
	public TweenBlender FromTweenBegin()
	{
		// Moves the target to the animation's first pose now, so a following StartBlend measures a
		// zero base offset and an identity base rotation.
		_resTween.SampleAnimation(0f);
		return this;
	}

	public void StartBlend()
	{
		// The animation is measured only on the first StartBlend, and later blends reuse that
		// result.
		if (_resTweenInfo == null)
		{
			InitResAnimInfo();
		}

		BlenderPlayParam param = _tempPram;
		ResTweenInfo tmpTweenInfo = _resTweenInfo;
		Transform trans = _resTween.BlendTarget.transform;
		// 计算原始变换偏移
		_blendOffsetBase = trans.localPosition - tmpTweenInfo.beginPosition;
		_blendRotateBase = Quaternion.Inverse(tmpTweenInfo.beginRotation) * trans.localRotation;
		_blendScaleBase = trans.localScale;
		// 计算融合变换偏移
		if (param.positionFlag)
		{
			// beginPosition + offset is the animation's end, so this is what must be added for the
			// end to land on the target. E.g. begin (0,0,0), end (0,0,5), current (2,0,0) and
			// target (2,0,10) give base (2,0,0) and blend offset (0,0,5).
			_blendOffset = param.position - (_blendOffsetBase + (tmpTweenInfo.beginPosition + tmpTweenInfo.offset));
		} else
		{
			_blendOffset = Vector3.zero;
		}
		if (param.rotationFlag)
		{
			// Chosen so that base * endRotation * _blendRotate equals the requested rotation.
			_blendRotate = Quaternion.Inverse(_blendRotateBase * tmpTweenInfo.endRotation) * param.rotation;
		} else
		{
			_blendRotate = Quaternion.identity;
		}

		if (param.scaleFlag)
		{
			_blendScale = param.scale - _blendScaleBase;
		}
		// 运行变量
		float totalOffset = (tmpTweenInfo.fixOffset + _blendOffset).magnitude;
		float speed = tmpTweenInfo.distance / tmpTweenInfo.duration;
		float duration = tmpTweenInfo.duration;

		// 平移时间优化
		// 速度为0的时候不处理，当速度很小的时候，可能会导致过渡时间变得特别大（时间计算是不存在误差的）
		if (speed > 0 && totalOffset > 0)
		{
			// Keeps the animation's own speed along the bent path. E.g. key positions 4 apart over
			// 2 seconds give speed 2, and a total path of 6 gives a 3 second blend window.
			duration = totalOffset / speed;
		}

		// 判断过渡时间限制
		if (_minBlendDuration > 0)
		{
			duration = Math.Max(duration, _minBlendDuration);
		}
		if (_maxBlendDuration > 0)
		{
			duration = Math.Min(duration, _maxBlendDuration);
		}

		_blendDuration = duration;
		_blendParam = param;
		_blendState = BlendState.BlendIn;
		_elapseTime = 0f;

		// 重置即时参数
		ResetTempParam();
		// 立即过渡的情况
		if (_blendParam.immediateMode)
		{
			// With speed 1 and KeyTime1 before KeyTime2, this one call passes every state, snaps
			// to the target and fires the completion callback before StartBlend returns.
			UpdateBlend(float.MaxValue);
		}
	}

	public bool IsRunning()
	{
		return _blendState != BlendState.Idle;
	}

	/// <summary>
	/// 不考虑position/rotation/scale标记的采样
	/// </summary>
	/// <param name="time"></param>
	private void SampleInUpdate(float time)
	{
		IResourceTween resTween = _resTween;
		Transform trans = resTween.BlendTarget;
		// Clamps the time into [0, Duration], then re-applies the base offset and base rotation;
		// the animation's own scale is replaced by the base scale.
		resTween.SampleAnimation(Mathf.Clamp(time, 0f, resTween.Duration));
		trans.localPosition += _blendOffsetBase;
		trans.localRotation = _blendRotateBase * trans.localRotation;
		trans.localScale = _blendScaleBase;
	}

	/// <summary>
	/// blend过渡改变部分必须在执行Sample后，进行更新
	/// 因为tween播放会带动target改变，这里的处理，是直接改变target改变的相对值，会缺失一帧的干扰
	/// </summary>
	public void UpdateBlend(float delta)
	{
		if (_blendState == BlendState.Idle)
		{
			return;
		}

		delta *= _blendParam.speed;

		float usedBlendTime = _elapseTime;
		float nextBlendTime = usedBlendTime + delta;

		float fix1Time = _resTweenInfo.fix1_time;
		float fix2Time = _resTweenInfo.fix2_time;

		bool completedMark = false;
		if (_blendState == BlendState.BlendIn)
		{
			// Crossing KeyTime1 samples exactly at it and switches to Blending, which then runs in
			// the same call with the rest of the time.
			if ((usedBlendTime <= fix1Time) && (fix1Time <= nextBlendTime))
			{
				SampleInUpdate(fix1Time);
				_blendState = BlendState.Blending;
				if (_blendParam.blendStartCallback != null)
				{
					_blendParam.blendStartCallback(_blendDuration);
				}
			} else
			{
				SampleInUpdate(nextBlendTime);
			}
		}
		if (_blendState == BlendState.Blending)
		{
			// Maps blend time onto animation time inside the key window. E.g. key times 1 and 3
			// with a 4 second blend window give pro 0.5, so blend time 3 samples animation time 2,
			// and pro2 0.5 adds half the extra offset.
			float pro = _resTweenInfo.duration / _blendDuration;
			float usedResTime = fix1Time + (usedBlendTime - fix1Time) * pro;
			float nextResTime = fix1Time + (nextBlendTime - fix1Time) * pro;

			if ((usedResTime < fix2Time) && (fix2Time <= nextResTime))
			{
				_blendState = BlendState.BlendOut;
				if (_blendParam.blendEndCallback != null)
				{
					_blendParam.blendEndCallback();
				}
			} else
			{
				SampleInUpdate(nextResTime);
				float pro2 = (nextBlendTime - fix1Time) / _blendDuration;

				if (_blendParam.positionFlag)
				{
					_resTween.BlendTarget.localPosition += Vector3.Lerp(Vector3.zero, _blendOffset, pro2);
				}
				if (_blendParam.rotationFlag)
				{
					_resTween.BlendTarget.localRotation *= Quaternion.Lerp(Quaternion.identity, _blendRotate, pro2);
				}
				if (_blendParam.scaleFlag)
				{
					_resTween.BlendTarget.localScale += Vector3.Lerp(Vector3.zero, _blendScale, pro2);
				}
			}
		}
		if (_blendState == BlendState.BlendOut)
		{
			// Shifts back to animation time. Blend time KeyTime1 + _blendDuration maps to
			// KeyTime2, so with the figures above, blend time 5 gives animation time 3.
			float resTime = nextBlendTime - _blendDuration + _resTweenInfo.duration;
			if (resTime >= _resTween.Duration)
			{
				resTime = _resTween.Duration;
				completedMark = true;
			}
			SampleInUpdate(resTime);
			if (_blendParam.positionFlag)
			{
				_resTween.BlendTarget.localPosition += _blendOffset;
			}
			if (_blendParam.rotationFlag)
			{
				_resTween.BlendTarget.localRotation *= _blendRotate;
			}
			if (_blendParam.scaleFlag)
			{
				_resTween.BlendTarget.localScale += _blendScale;
			}
		}
		_elapseTime = nextBlendTime;
		// 执行最终没射方法
		if (completedMark)
		{
			// The state goes Idle, and CompleteFix resets _elapseTime before the callback runs, so
			// a callback that calls StartBlend keeps its new blend.
			_blendState = BlendState.Idle;
			CompleteFix();
		}
	}

	private void InitResAnimInfo()
	{
		IResourceTween resTween = _resTween;
		Transform trans = resTween.BlendTarget.transform;
		// backup
		Vector3 backupWorldPosition = trans.localPosition;
		Quaternion backupWorldRotate = trans.localRotation;
		Vector3 backupWorldScale = trans.localScale;

		// sample anim start
		resTween.SampleAnimation(0f);
		Vector3 beginPosition = trans.localPosition;
		Quaternion beginRotation = trans.localRotation;
		float fix1_time = resTween.KeyTime1;
		float fix2_time = resTween.KeyTime2;
		resTween.SampleAnimation(fix1_time);
		Vector3 fix1_position = trans.localPosition;

		resTween.SampleAnimation(fix2_time);
		Vector3 fix2_position = trans.localPosition;

		// sample anim end
		resTween.SampleAnimation(resTween.Duration);
		Vector3 endPosition = trans.localPosition;

		Quaternion endRotation = trans.localRotation;//预先设置
		//output
		ResTweenInfo info = new ResTweenInfo();
		info.beginPosition = beginPosition;
		info.endPosition = endPosition;

		info.beginRotation = beginRotation;
		info.endRotation = endRotation;

		info.fix1_time = fix1_time;
		info.fix2_time = fix2_time;
		//计算关键帧偏移
		info.duration = fix2_time - fix1_time;
		info.fixOffset = fix2_position - fix1_position;
		info.distance = Vector3.Distance(fix1_position, fix2_position);

		//计算融合偏移
		info.offset = endPosition - beginPosition;
		info.rotate = Quaternion.Inverse(beginRotation) * endRotation;

		// restore
		trans.localPosition = backupWorldPosition;
		trans.localRotation = backupWorldRotate;
		trans.localScale = backupWorldScale;
		_resTweenInfo = info;
	}

	public void Dispose()
	{
		// Drops the stored callbacks. _blendState is left as is, so a running blend keeps updating
		// with speed 0 and no longer advances.
		_blendParam = _tempPram = new BlenderPlayParam();
	}

	/// <summary>
	/// 完整过渡
	/// </summary>
	private void CompleteFix()
	{
		Transform trans = _resTween.BlendTarget.transform;
		BlenderPlayParam param = _blendParam;
		// Sets each flagged component to the exact requested value, replacing the lerped pose from
		// the last update.
		if (param.positionFlag)
		{
			trans.localPosition = param.position;
		}
		if (param.rotationFlag)
		{
			trans.localRotation = param.rotation;
		}
		if (param.scaleFlag)
		{
			trans.localScale = param.scale;
		}
		_elapseTime = 0;
		//过渡完成回调
		if (param.callback != null)
		{
			param.callback();
		}
	}

	/// <summary>
	/// 重置Transform参数为默认状态
	/// </summary>
	/// <param name="trans"></param>
	private static void ResetTransform(Transform trans)
	{
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
		trans.localScale = Vector3.one;
	}
}
