/*
 * Holds a table as a Unity asset: column names in head, and rows whose param lists store cell text
 * by column position. Each row keeps a reference back to its table, so a column name is turned
 * into an index through head and then read as a string, int or float. Lookups that miss return an
 * empty string or zero instead of throwing.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class ScriptableTable : UnityEngine.ScriptableObject
{
    #region public defination
    [System.Serializable]
    public class ScriptableTableItem
    {
        public string itemDescription;

        [HideInInspector]
        public ScriptableTable table;

        public string this[int index]
        {
            get { return GetString(index); }
        }
        //数据资产根据STring返回数据
        public string this[string name]
        {
            get { return GetString(name); }
        }
        //把数据资产中的param List 根据下标返回 string
        public string GetString(int index)
        {
            if (null != this.param)
            {
                if (index >= 0 && index < this.param.Count)
                    return this.param[index];
            }
            // An out-of-range index gives an empty string, and so does a null param list. This
            // includes the -1 that IndexOf returns for an unknown name.
            return "";
        }
        public string GetString(string name)
        {
            if (null != this.table && null != this.table.head)
            {
                // IndexOf returns the first matching column, so duplicate header names resolve to
                // the leftmost one, and a missing name gives -1.
                int index = this.table.head.IndexOf(name);
                return GetString(index);
            }
            return "";
        }
        public int GetInt(int index)
        {
            int result = 0;
            // Empty or non-numeric cells parse as 0, so a real 0 and a bad value look the same to
            // callers.
            if (!int.TryParse(GetString(index), out result))
            {
                result = 0;
            }
            return result;
        }
        public int GetInt(string name)
        {
            if (null != this.table && null != this.table.head)
            {
                int index = this.table.head.IndexOf(name);
                return GetInt(index);
            }
            return 0;
        }
        public float GetFloat(int index)
        {
            float result = 0;
            // Parses with the invariant number format, so a dot is the decimal separator whatever
            // the device locale.
            if (!float.TryParse(GetString(index), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                result = 0;
            }
            return result;
        }
        public float GetFloat(string name)
        {
            if (null != this.table && null != this.table.head)
            {
                int index = this.table.head.IndexOf(name);
                return GetFloat(index);
            }
            return 0;
        }

        public List<string> param = new List<string>();
    }
    #endregion

    public string tableDescription;

    public List<string> head = new List<string>();

    public List<ScriptableTableItem> data = new List<ScriptableTableItem>();

}
