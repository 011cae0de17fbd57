/*
 * Persists the public static fields of a settings class T in PlayerPrefs under keys of the form
 * TypeName.FieldName, such as GraphicsSetting.Graphics. T's static constructor calls Initialize,
 * which collects the fields, reads SettingVersion and loads saved values; Save writes current
 * values back. NetworkSync fields are never loaded or saved, and VersionSync fields keep their
 * code defaults whenever the stored version differs. Only int, bool, float and string fields are
 * stored.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace ElteZo
{
/// <summary>
/// 设置项的基类，所有设置项都需要继承这个类使用
/// </summary>
/// <typeparam name="T">设置项类型</typeparam>
public class SettingBase<T>
    : SettingBaseAttribute
{
    /// <summary>
    /// Static fields of a generic class exist once per T, so each settings class keeps its own name
    /// and field list.
    /// </summary>
    private static string _typeName;
    private static FieldInfo[] _fieldInfos;

    protected static void Initialize()
    {
        _typeName = typeof(T).Name;
        // The SettingVersion field itself is included and is stored under the same key Load uses
        // for the version check.
        _fieldInfos = typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public);

        int settingVersion = 0;

        foreach (var fieldInfo in _fieldInfos)
        {
            if (fieldInfo.Name == "SettingVersion")
            {
                settingVersion = (int)fieldInfo.GetValue(null);
            }
        }

        Load(settingVersion);
    }

    private static void Load(int settingVersion)
    {
        string settingVersionKey = _typeName + ".SettingVersion";
        bool isDirty;

        if (PlayerPrefs.HasKey(settingVersionKey)
            && PlayerPrefs.GetInt(settingVersionKey) == settingVersion)
        {
            isDirty = false;
        }
        else
        {
            PlayerPrefs.SetInt(settingVersionKey, settingVersion);
            isDirty = true;
        }

        // A missing key leaves the field at its code default, and on a version mismatch
        // VersionSync fields are skipped too, while other fields keep their saved values. Example:
        // bumping GraphicsSetting.SettingVersion resets RawResolution to -1 but keeps Graphics.
        for (int i = 0; i < _fieldInfos.Length; i++)
        {
            Type type = _fieldInfos[i].FieldType;
            string key = _typeName + "." + _fieldInfos[i].Name;

            if (Attribute.IsDefined(_fieldInfos[i], typeof(NetworkSync)))
                continue;

            if (PlayerPrefs.HasKey(key) == false)
                continue;

            if (Attribute.IsDefined(_fieldInfos[i], typeof(VersionSync))
                && isDirty)
            {
                continue;
            }

            if (typeof(int).Equals(type))
            {
                _fieldInfos[i].SetValue(null, PlayerPrefs.GetInt(key));
            }
            else if (typeof(bool).Equals(type))
            {
                _fieldInfos[i].SetValue(null, PlayerPrefs.GetInt(key) == 0 ? false : true);
            }
            else if (typeof(float).Equals(type))
            {
                _fieldInfos[i].SetValue(null, PlayerPrefs.GetFloat(key));
            }
            else if (typeof(string).Equals(type))
            {
                _fieldInfos[i].SetValue(null, PlayerPrefs.GetString(key));
            }
        }

        // Writing every field after a version change replaces the stale VersionSync values in
        // PlayerPrefs with the defaults.
        if (isDirty)
        {
            Save();
        }
    }

    /// <summary>
    /// Depends on Initialize having filled _fieldInfos for this T.
    /// </summary>
    public static void Save()
    {
        bool hasSave = false;
        bool hasNetworkSync = false;

        for (int i = 0; i < _fieldInfos.Length; i++)
        {
            Type type = _fieldInfos[i].FieldType;
            string key = _typeName + "." + _fieldInfos[i].Name;
            object value = _fieldInfos[i].GetValue(null);

            if (Attribute.IsDefined(_fieldInfos[i], typeof(NetworkSync)))
            {
                hasNetworkSync = true;
                continue;
            }

            if (typeof(int).Equals(type))
            {
                PlayerPrefs.SetInt(key, (int)value);
            }
            else if (typeof(bool).Equals(type))
            {
                // A bool is stored as 1 or 0, and Load reads any non-zero int as true.
                PlayerPrefs.SetInt(key, ((bool)value) ? 1 : 0);
            }
            else if (typeof(float).Equals(type))
            {
                PlayerPrefs.SetFloat(key, (float)value);
            }
            else if (typeof(string).Equals(type))
            {
                PlayerPrefs.SetString(key, (string)value);
            }

            hasSave = true;
        }

        if (hasSave)
        {
            PlayerPrefs.Save();
        }
    }
}

public class SettingBaseAttribute
{
    protected class VersionSync : Attribute
    {
    }

    protected class NetworkSync : Attribute
    {
    }
}
}
