/*
 * Serializable data describing a generated UI view: its name, file paths and a list of bound
 * objects. Each bound object records an original name, an item name, a control type and an object
 * path. The component only stores this data and also runs in edit mode.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]
public class CreateUIItem
{
    //需要转换的名称
    public string mOriginName;
    //转换到[]中的名称
    public string mItemName;
    //控件类型
    public string mType;
    //物体路径
    public string mPath;
}

[Serializable]
[ExecuteInEditMode]
public class CreateUI : MonoBehaviour
{
    //界面名称
    public string mViewName;
    //全路径
    public string mFilePath;
    //全路径带文件名
    public string mFullName;
    //绑定对象集合
    public List<CreateUIItem> mDataItems = new List<CreateUIItem>();
}
