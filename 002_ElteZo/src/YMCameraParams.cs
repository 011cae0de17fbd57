/*
 * Asset type holding camera settings: a control type, delay, life, enter and exit times, and the
 * starting distance and X and Y angles relative to a target.
 */
using UnityEngine;

public class YMCameraParams : ScriptableObject {
    public ECameraCtrlType camCtrl { get; set; }        //摄像机控制类型
    public float delay { get; set; }            //摄像机生命延迟
    public float lifeTime { get; set; }         //摄像机生命时间
    public float enterTime { get; set; }        //摄像机进入动作时间
    public float exitTime { get; set; }         //摄像机离开动作时间

    public float distance { get; set; }         //与目标的初始距离
    public float xAngle { get; set; }           //与目标的X方向偏移角度
    public float yAngle { get; set; }           //与目标的Y方向偏移角度

}
