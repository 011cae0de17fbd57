/*
 * Holds one typed value, or an array of them, in Unity-serializable backing arrays, with
 * _propertyType deciding which array is live. Several types share storage: Int, Boolean and
 * LayerMask use _intValue, Color and Color32 use _colorValue, and Vector2, Vector3, Vector4 and
 * Quaternion use _vector4Value as x, y, z, w. SetDefault and SetArray clear every array and then
 * fill at most one. The Set methods retag from the value and grow storage through GrowArrayFor and
 * SetArraySize, which rebuilds through SetArray. GetValue, GetObject and GetArray read back,
 * converting from storage and giving defaults for missing entries.
 */
using UnityEngine;
using System;

namespace RENTANIX {
    /// <summary>
    /// 可序列化属性
    /// </summary>
    [Serializable]
    public class SerializableProperty {
        #region values
        /// <summary>
        /// 属性名
        /// </summary>
        [SerializeField]
        public string propertyName;
        /// <summary>
        /// 数据类型
        /// </summary>
        [SerializeField]
        private SerializablePropertyType _propertyType;
        /// <summary>
        /// 是否是数组
        /// </summary>
        [SerializeField]
        public bool isArray;
        /// <summary>
        /// 引用对象类型
        /// </summary>
        [SerializeField]
        public string referenceType;
        /// <summary>
        /// int
        /// boolean
        /// layermask
        /// </summary>
        [SerializeField, HideInInspector]
        private int[] _intValue = null;
        /// <summary>
        /// 浮点型
        /// </summary>
        [SerializeField, HideInInspector]
        private float[] _floatValue = null;
        /// <summary>
        /// 字符串类型
        /// </summary>
        [SerializeField, HideInInspector]
        private string[] _stringValue = null;
        /// <summary>
        /// color
        /// color32
        /// </summary>
        [SerializeField, HideInInspector]
        private Color[] _colorValue = null;
        /// <summary>
        /// vector2
        /// vector3
        /// vector4
        /// quaternion
        /// </summary>
        [SerializeField, HideInInspector]
        private Vector4[] _vector4Value = null;
        /// <summary>
        /// rect
        /// </summary>
        [SerializeField, HideInInspector]
        private Rect[] _rectValue = null;
        /// <summary>
        /// bounds
        /// </summary>
        [SerializeField, HideInInspector]
        private Bounds[] _boundsValue = null;
        /// <summary>
        /// animationcurve
        /// </summary>
        [SerializeField, HideInInspector]
        private AnimationCurve[] _animationCurve = null;
        /// <summary>
        /// objectreference
        /// </summary>
        [SerializeField, HideInInspector]
        private UnityEngine.Object[] _objectReferenceValue = null;

        /// <summary>
        /// 属性类型
        /// </summary>
        public SerializablePropertyType propertyType {
            // The tag changes only through SetDefault, SetArray, SetArraySize and the Set methods;
            // callers cannot assign it directly.
            get {
                return this._propertyType;
            }
        }
        #endregion

        #region interfaces

        /// <summary>
        /// Clears all storage, tags the type, then fills that type's array. When isArray is set, an
        /// array of the matching element type is taken and anything else becomes an empty array.
        /// Otherwise one element is stored, and null gives a zero or empty value, or white for
        /// colours. Any exception while filling is logged and returns false, leaving the new tag
        /// with every array null.
        /// </summary>
        public bool SetDefault(SerializablePropertyType type, object value) {
            this.Reset();
            this._propertyType = type;
            try {
                if (this._propertyType == SerializablePropertyType.Int) {
                    if (this.isArray) {
                        // The caller's int[] is kept by reference, so later writes to it show
                        // through this property.
                        this._intValue = value is int[] ? (int[])value : new int[] { };
                    } else {
                        // int.Parse reads value.ToString(): a boxed 7 or the string "7" gives 7,
                        // while 7.5f gives "7.5" and throws FormatException into the catch below.
                        this._intValue = new int[] { value == null ? 0 : int.Parse(value.ToString()) };
                    }
                } else if (this._propertyType == SerializablePropertyType.Float) {
                    if (this.isArray) {
                        this._floatValue = value is float[] ? (float[])value : new float[] { };
                    } else {
                        // Floats take the same route, so a boxed int 3 becomes 3f; float.Parse
                        // reads with the current culture.
                        this._floatValue = new float[] { value == null ? 0 : float.Parse(value.ToString()) };
                    }
                } else if (this._propertyType == SerializablePropertyType.Boolean) {
                    if (this.isArray) {
                        this._intValue = value is bool[] ? this.Cast<int>((bool[])value) : new int[] { };
                    } else {
                        // A non-null value must be a boxed bool; true is stored as 1 and false as
                        // 0.
                        this._intValue = new int[] { value == null ? 0 : ((bool)value ? 1 : 0) };
                    }
                } else if (this._propertyType == SerializablePropertyType.Color) {
                    if (this.isArray) {
                        this._colorValue = value is Color[] ? (Color[])value : new Color[] { };
                    } else {
                        this._colorValue = new Color[] { value == null ? Color.white : (Color)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Color32) {
                    if (this.isArray) {
                        this._colorValue = value is Color32[] ? this.Cast<Color>((Color32[])value) : new Color[] { };
                    } else {
                        // A boxed Color32 is converted to Color before it is stored. A boxed
                        // Color is stored as it is, and null gives white.
                        this._colorValue = new Color[] { value == null ? Color.white : value is Color32 ? (Color)(Color32)value : (Color)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Vector2) {
                    if (this.isArray) {
                        this._vector4Value = value is Vector2[] ? this.Cast<Vector4>((Vector2[])value) : new Vector4[] { };
                    } else {
                        // Vector2 widens to Vector4 with z and w set to 0, so (1, 2) is stored as
                        // (1, 2, 0, 0); Vector3 below sets only w to 0.
                        this._vector4Value = new Vector4[] { value == null ? Vector2.zero : (Vector2)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Vector3) {
                    if (this.isArray) {
                        this._vector4Value = value is Vector3[] ? this.Cast<Vector4>((Vector3[])value) : new Vector4[] { };
                    } else {
                        this._vector4Value = new Vector4[] { value == null ? Vector3.zero : (Vector3)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Vector4) {
                    if (this.isArray) {
                        this._vector4Value = value is Vector4[] ? (Vector4[])value : new Vector4[] { };
                    } else {
                        this._vector4Value = new Vector4[] { value == null ? Vector4.zero : (Vector4)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Rect) {
                    if (this.isArray) {
                        this._rectValue = value is Rect[] ? (Rect[])value : new Rect[] { };
                    } else {
                        this._rectValue = new Rect[] { value == null ? Rect.zero : (Rect)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Bounds) {
                    if (this.isArray) {
                        this._boundsValue = value is Bounds[] ? (Bounds[])value : new Bounds[] { };
                    } else {
                        // new Bounds() has a zero center and a zero size.
                        this._boundsValue = new Bounds[] { value == null ? new Bounds() : (Bounds)value};
                    }
                } else if (this._propertyType == SerializablePropertyType.Quaternion) {
                    if (this.isArray) {
                        this._vector4Value = value is Quaternion[] ? this.Cast<Vector4>((Quaternion[])value) : new Vector4[] { };
                    } else {
                        // new Quaternion() is all zeros, not Quaternion.identity, so a null
                        // default stores (0, 0, 0, 0).
                        var quaternion = value == null ? new Quaternion() : (Quaternion)value;
                        this._vector4Value = new Vector4[] { new Vector4(quaternion.x, quaternion.y, quaternion.z, quaternion.w) };
                    }
                } else if (this._propertyType == SerializablePropertyType.LayerMask) {
                    if (this.isArray) {
                        this._intValue = value is LayerMask[] ? this.Cast<int>((LayerMask[])value) : new int[] { };
                    } else {
                        // A boxed LayerMask is stored through its int value; other values must be
                        // a boxed int.
                        this._intValue = new int[] { value == null ? 0 : value is LayerMask ? ((LayerMask)value).value : (int)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.String) {
                    if (this.isArray) {
                        this._stringValue = value is string[] ? (string[])value : new string[] { };
                    } else {
                        // A non-null value that is not a string throws InvalidCastException, which
                        // the catch turns into false.
                        this._stringValue = new string[] { value == null ? "" : (string)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.Object) {
                    if (this.isArray) {
                        this._objectReferenceValue = value is UnityEngine.Object[] ? (UnityEngine.Object[])value : new UnityEngine.Object[] { };
                    } else {
                        // A null default is stored as a one-element array holding null, so
                        // GetObject(0) finds a slot and returns null from it.
                        this._objectReferenceValue = new UnityEngine.Object[] { value == null ? null : (UnityEngine.Object)value };
                    }
                } else if (this._propertyType == SerializablePropertyType.AnimationCurve) {
                    if (this.isArray) {
                        this._animationCurve = value is UnityEngine.AnimationCurve[] ? (UnityEngine.AnimationCurve[])value : new AnimationCurve[] { };
                    } else {
                        // A null default gets a fresh AnimationCurve with no keys.
                        this._animationCurve = new AnimationCurve[] { value == null ? new AnimationCurve() : (AnimationCurve)value };
                    }
                }
            }
            catch (Exception ex) {
                UnityEngine.Debug.LogError("属性名：" + this.propertyName + "， 设置默认值出错:" + ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resizes the current type's storage and keeps the leading elements: [5, 6, 7, 8] resized
        /// to 3 gives [5, 6, 7], and [5, 6] resized to 4 gives [5, 6, 0, 0]. It copies the raw
        /// stored form from GetArray(false), so Boolean, Color32, Vector2, Vector3, Quaternion and
        /// LayerMask keep their stored representation. A negative size throws from the array
        /// allocation.
        /// </summary>
        public void SetArraySize(int size) {
            var oldArray = this.GetArray(false);
            var type = this._propertyType;
            Array newArray = null;
            // Each type gets its storage element type, matching the array GetArray(false) returns
            // for it.
            if (this._propertyType == SerializablePropertyType.Int) {
                newArray = new int[size];
            } else if (this._propertyType == SerializablePropertyType.Float) {
                newArray = new float[size];
            } else if (this._propertyType == SerializablePropertyType.Boolean) {
                newArray = new int[size];
            } else if (this._propertyType == SerializablePropertyType.Color) {
                newArray = new Color[size];
            } else if (this._propertyType == SerializablePropertyType.Color32) {
                newArray = new Color[size];
            } else if (this._propertyType == SerializablePropertyType.Vector2) {
                newArray = new Vector4[size];
            } else if (this._propertyType == SerializablePropertyType.Vector3) {
                newArray = new Vector4[size];
            } else if (this._propertyType == SerializablePropertyType.Vector4) {
                newArray = new Vector4[size];
            } else if (this._propertyType == SerializablePropertyType.Rect) {
                newArray = new Rect[size];
            } else if (this._propertyType == SerializablePropertyType.Bounds) {
                newArray = new Bounds[size];
            } else if (this._propertyType == SerializablePropertyType.Quaternion) {
                newArray = new Vector4[size];
            } else if (this._propertyType == SerializablePropertyType.LayerMask) {
                newArray = new int[size];
            } else if (this._propertyType == SerializablePropertyType.String) {
                newArray = new string[size];
            } else if (this._propertyType == SerializablePropertyType.Object) {
                newArray = new UnityEngine.Object[size];
            } else if (this._propertyType == SerializablePropertyType.AnimationCurve) {
                newArray = new AnimationCurve[size];
            }
            // newArray stays null only for a tag none of the branches above cover, and then
            // nothing changes.
            if (newArray != null) {
                // New slots hold the element type's default, so a grown Color slot is (0, 0, 0, 0)
                // rather than the white GetValue gives for a missing index.
                if (oldArray != null && oldArray.Length > 0) {
                    for (int i = 0; i < newArray.Length; i++) {
                        if (i < oldArray.Length) {
                            newArray.SetValue(oldArray.GetValue(i), i);
                        }
                    }
                }
                // SetArray resets every field and re-derives the type from the array's element
                // type, so the original type is restored afterwards. Boolean and LayerMask are
                // stored as int[], and Color32, Vector2, Vector3 and Quaternion as Color or Vector4.
                this.SetArray(newArray);
                this._propertyType = type;
            }
        }

        /// <summary>
        /// True for the tags handled by SetValue and GetValue; String, Object and AnimationCurve go
        /// through GetObject and the object setters.
        /// </summary>
        public bool isValueType {
            get {
                return this._propertyType != SerializablePropertyType.Object &&
                    this._propertyType != SerializablePropertyType.String &&
                        this._propertyType != SerializablePropertyType.AnimationCurve;
            }
        }

        /// <summary>
        /// The tag comes from the array's runtime type, checked in the order below. A null or
        /// unmatched array, such as a double[], leaves every storage array null and keeps the
        /// previous tag. Arrays already of a storage type are kept by reference.
        /// </summary>
        public void SetArray(System.Array value) {
            this.Reset();
            if (value == null) {
                return;
            }
            if (value is int[]) {
                this._intValue = value as int[];
                this._propertyType = SerializablePropertyType.Int;
                return;
            }
            if (value is float[]) {
                this._floatValue = value as float[];
                this._propertyType = SerializablePropertyType.Float;
                return;
            }
            if (value is bool[]) {
                this._intValue = this.Cast<int>(value as bool[]);
                this._propertyType = SerializablePropertyType.Boolean;
                return;
            }
            if (value is Color[]) {
                this._colorValue = value as Color[];
                this._propertyType = SerializablePropertyType.Color;
                return;
            }
            if (value is Color32[]) {
                this._colorValue = this.Cast<Color>(value as Color32[]);
                this._propertyType = SerializablePropertyType.Color32;
                return;
            }
            if (value is Vector2[]) {
                this._vector4Value = this.Cast<Vector4>(value as Vector2[]);
                this._propertyType = SerializablePropertyType.Vector2;
                return;
            }
            if (value is Vector3[]) {
                this._vector4Value = this.Cast<Vector4>(value as Vector3[]);
                this._propertyType = SerializablePropertyType.Vector3;
                return;
            }
            if (value is Vector4[]) {
                this._vector4Value = value as Vector4[];
                this._propertyType = SerializablePropertyType.Vector4;
                return;
            }
            if (value is Rect[]) {
                this._rectValue = value as Rect[];
                this._propertyType = SerializablePropertyType.Rect;
                return;
            }
            if (value is Bounds[]) {
                this._boundsValue = value as Bounds[];
                this._propertyType = SerializablePropertyType.Bounds;
                return;
            }
            if (value is Quaternion[]) {
                var quaternions = value as Quaternion[];
                // Components are copied in x, y, z, w order, the layout GetValue and GetArray read
                // back.
                this._vector4Value = new Vector4[quaternions.Length];
                for (int i = 0; i < quaternions.Length; i++) {
                    var quaternion = quaternions[i];
                    this._vector4Value[i] = new Vector4(quaternion.x, quaternion.y, quaternion.z, quaternion.w);
                }
                this._propertyType = SerializablePropertyType.Quaternion;
                return;
            }
            if (value is LayerMask[]) {
                this._intValue = this.Cast<int>(value as LayerMask[]);
                this._propertyType = SerializablePropertyType.LayerMask;
                return;
            }
            if (value is string[]) {
                this._stringValue = value as string[];
                this._propertyType = SerializablePropertyType.String;
                return;
            }
            if (value is UnityEngine.AnimationCurve[]) {
                this._animationCurve = value as UnityEngine.AnimationCurve[];
                this._propertyType = SerializablePropertyType.AnimationCurve;
                return;
            }
            // Checked last; by array covariance this also matches arrays of subclasses such as
            // Texture2D[].
            if (value is UnityEngine.Object[]) {
                this._objectReferenceValue = value as UnityEngine.Object[];
                this._propertyType = SerializablePropertyType.Object;
                return;
            }
        }

        /// <summary>
        /// Grows the current type's backing array when it is null or index is past the end.
        /// </summary>
        private void GrowArrayFor(int index) {
            // Reads the raw storage of the current tag, so callers retag first. When the new tag's
            // array is null, SetArraySize rebuilds through SetArray, which clears every other
            // array, so switching type discards the old values. Switching between types that share
            // storage, such as Int and Boolean, keeps the array.
            var oriArray = this.GetArray(false);
            if (oriArray == null || index >= oriArray.Length) {
                // Growing to index + 1 makes index the last slot: SetString("a", 2) on an empty
                // property gives [null, null, "a"].
                this.SetArraySize(index + 1);
            }
        }

        /// <summary>
        /// Retags the type from the value's runtime type, grows that type's backing array when it
        /// is null or index is past the end, then writes the value. Unsupported value types keep
        /// the current type and return false.
        /// </summary>
        public bool SetValue(System.ValueType value, int index = 0) {
            // Example: with an Int property holding [4], SetValue(2.5f, 1) retags to Float and
            // finds _floatValue null. It grows it to [0, 0], dropping _intValue, and writes [0,
            // 2.5].
            this._propertyType = this.TypeOfValue(value, this._propertyType);
            this.GrowArrayFor(index);
            if (value is int) {
                this._intValue[index] = (int)value;
                this._propertyType = SerializablePropertyType.Int;
            } else if (value is float) {
                this._floatValue[index] = (float)value;
                this._propertyType = SerializablePropertyType.Float;
            } else if (value is bool) {
                // Booleans are stored as 1 or 0 in the shared int array.
                this._intValue[index] = ((bool)value ? 1 : 0);
                this._propertyType = SerializablePropertyType.Boolean;
            } else if (value is Color) {
                this._colorValue[index] = (Color)value;
                this._propertyType = SerializablePropertyType.Color;
            } else if (value is Color32) {
                // The implicit Color32 to Color conversion scales bytes to 0–1, so (255, 128, 0,
                // 255) is stored as about (1, 0.502, 0, 1).
                this._colorValue[index] = (Color32)value;
                this._propertyType = SerializablePropertyType.Color32;
            } else if (value is Vector2) {
                // Vector2 and Vector3 widen with zeros for the missing components, and GetValue
                // narrows them back.
                this._vector4Value[index] = (Vector2)value;
                this._propertyType = SerializablePropertyType.Vector2;
            } else if (value is Vector3) {
                this._vector4Value[index] = (Vector3)value;
                this._propertyType = SerializablePropertyType.Vector3;
            } else if (value is Vector4) {
                this._vector4Value[index] = (Vector4)value;
                this._propertyType = SerializablePropertyType.Vector4;
            } else if (value is Rect) {
                this._rectValue[index] = (Rect)value;
                this._propertyType = SerializablePropertyType.Rect;
            } else if (value is Bounds) {
                this._boundsValue[index] = (Bounds)value;
                this._propertyType = SerializablePropertyType.Bounds;
            } else if (value is Quaternion) {
                var quaternion = (Quaternion)value;
                // Stored in the same x, y, z, w order that SetArray and SetDefault use.
                this._vector4Value[index] = new Vector4(quaternion.x, quaternion.y, quaternion.z, quaternion.w);
                this._propertyType = SerializablePropertyType.Quaternion;
            } else if (value is LayerMask) {
                // LayerMask's implicit int conversion stores its bit mask value.
                this._intValue[index] = (int)(LayerMask)value;
                this._propertyType = SerializablePropertyType.LayerMask;
            } else {
                // By this point GrowArrayFor has already sized the current type's array for index.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dispatches by runtime type, checking string and AnimationCurve before
        /// UnityEngine.Object. Null goes to SetReference, so SetObject(null) retags as Object even
        /// on a String property. Any other reference type returns false with nothing changed.
        /// </summary>
        public bool SetObject(object value, int index = 0) {
            if (value is string) {
                return this.SetString(value as string, index);
            }
            else if (value is UnityEngine.AnimationCurve) {
                return this.SetAnimationCurve(value as UnityEngine.AnimationCurve, index);
            }
            else if (value is UnityEngine.Object || value == null) {
                return this.SetReference(value as UnityEngine.Object, index);
            }
            else if (value is System.ValueType) {
                // Boxed structs go through SetValue, which returns false for unsupported ones such
                // as double.
                return this.SetValue(value as System.ValueType, index);
            }
            return false;
        }

        /// <summary>
        /// Like SetValue, this retags the type and grows _stringValue when it is null or index is
        /// past the end, then writes the value. The same holds for the next two setters.
        /// </summary>
        public bool SetString(string value, int index = 0) {
            this._propertyType = SerializablePropertyType.String;
            this.GrowArrayFor(index);
            this._stringValue[index] = value;
            return true;
        }

        public bool SetAnimationCurve(AnimationCurve value, int index = 0) {
            this._propertyType = SerializablePropertyType.AnimationCurve;
            this.GrowArrayFor(index);
            this._animationCurve[index] = value;
            return true;
        }

        public bool SetReference(UnityEngine.Object value, int index = 0) {
            this._propertyType = SerializablePropertyType.Object;
            this.GrowArrayFor(index);
            this._objectReferenceValue[index] = value;
            return true;
        }
        
        /// <summary>
        /// Returns the boxed value at index. When storage is null or too short it returns a
        /// default: 0, false, white, zero vectors, Rect.zero, an empty Bounds or mask 0.
        /// </summary>
        public System.ValueType GetValue(int index = 0) {
            if (this._propertyType == SerializablePropertyType.Int) {
                return this._intValue != null && this._intValue.Length > index ? this._intValue[index] : default(int);
            } else if (this._propertyType == SerializablePropertyType.Float) {
                return this._floatValue != null && this._floatValue.Length > index ? this._floatValue[index] : 0f;
            } else if (this._propertyType == SerializablePropertyType.Boolean) {
                // Any non-zero stored int reads as true, so a stored 5 gives true.
                return (this._intValue != null && this._intValue.Length > index ? this._intValue[index] == 0 ? 0 : 1 : 0) != 0;
            } else if (this._propertyType == SerializablePropertyType.Color) {
                return this._colorValue != null && this._colorValue.Length > index ? this._colorValue[index] : Color.white;
            } else if (this._propertyType == SerializablePropertyType.Color32) {
                // Converted back to bytes from the stored Color.
                return this._colorValue != null && this._colorValue.Length > index ? (Color32)this._colorValue[index] : (Color32)Color.white;
            } else if (this._propertyType == SerializablePropertyType.Vector2) {
                // Narrowing drops z and w, so a stored (1, 2, 3, 4) reads as (1, 2).
                return this._vector4Value != null && this._vector4Value.Length > index ? (Vector2)this._vector4Value[index] : Vector2.zero;
            } else if (this._propertyType == SerializablePropertyType.Vector3) {
                return this._vector4Value != null && this._vector4Value.Length > index ? (Vector3)this._vector4Value[index] : Vector3.zero;
            } else if (this._propertyType == SerializablePropertyType.Vector4) {
                return this._vector4Value != null && this._vector4Value.Length > index ? this._vector4Value[index] : Vector4.zero;
            } else if (this._propertyType == SerializablePropertyType.Rect) {
                return this._rectValue != null && this._rectValue.Length > index ? this._rectValue[index] : Rect.zero;
            }  else if (this._propertyType == SerializablePropertyType.Bounds) {
                return this._boundsValue != null && this._boundsValue.Length > index ? this._boundsValue[index] : new Bounds();
            }  else if (this._propertyType == SerializablePropertyType.Quaternion) {
                // A missing entry gives the all-zero quaternion, not identity.
                var v4 = this._vector4Value != null && this._vector4Value.Length > index ? this._vector4Value[index] : Vector4.zero;
                var quaternion = new Quaternion(v4.x, v4.y, v4.z, v4.w);
                return quaternion;
            } else if (this._propertyType == SerializablePropertyType.LayerMask) {
                return this._intValue != null && this._intValue.Length > index ? (LayerMask)this._intValue[index] : (LayerMask)0;
            }
            // String, Object and AnimationCurve tags land here and get a boxed int 0; those types
            // are read through GetObject.
            return 0;
        }

        /// <summary>
        /// With cast true, converts storage to the caller-facing element type; with cast false,
        /// returns the raw storage that GrowArrayFor and SetArraySize need. Where no conversion
        /// happens the live storage array comes back, so writes into it change the property.
        /// </summary>
        public Array GetArray(bool cast = true) {
            if (this._propertyType == SerializablePropertyType.Int) {
                return this._intValue;
            } else if (this._propertyType == SerializablePropertyType.Float) {
                return this._floatValue;
            } else if (this._propertyType == SerializablePropertyType.Boolean) {
                // Cast converts each stored int to bool, reading any non-zero value as true. The
                // Color32, Vector2 and Vector3 casts below convert their elements the same way.
                return cast ? this.Cast<bool>(this._intValue) : this._intValue;
            } else if (this._propertyType == SerializablePropertyType.Color) {
                return this._colorValue;
            } else if (this._propertyType == SerializablePropertyType.Color32) {
                return cast ? this.Cast<Color32>(this._colorValue) : this._colorValue;
            } else if (this._propertyType == SerializablePropertyType.Vector2) {
                return cast ? this.Cast<Vector2>(this._vector4Value) : this._vector4Value;
            } else if (this._propertyType == SerializablePropertyType.Vector3) {
                return cast ? this.Cast<Vector3>(this._vector4Value) : this._vector4Value;
            } else if (this._propertyType == SerializablePropertyType.Vector4) {
                return this._vector4Value;
            } else if (this._propertyType == SerializablePropertyType.Rect) {
                return this._rectValue;
            }  else if (this._propertyType == SerializablePropertyType.Bounds) {
                return this._boundsValue;
            }  else if (this._propertyType == SerializablePropertyType.Quaternion) {
                // Raw storage for resizing; otherwise a fresh Quaternion array is built from the
                // stored Vector4s.
                if (!cast) return this._vector4Value;
                if (this._vector4Value != null) {
                    var quaternions = new Quaternion[this._vector4Value.Length];
                    for (int i = 0; i < quaternions.Length; i++) {
                        var v4 = this._vector4Value[i];
                        quaternions[i] = new Quaternion(v4.x, v4.y, v4.z, v4.w);
                    }
                    return quaternions;
                }
                // Null storage gives null rather than an empty array.
                return null;
            }  else if (this._propertyType == SerializablePropertyType.LayerMask) {
                // Returned as the raw int[] whether or not cast is set.
                return this._intValue;
            }  else if (this._propertyType == SerializablePropertyType.AnimationCurve) {
                return this._animationCurve;
            }  else if (this._propertyType == SerializablePropertyType.String) {
                return this._stringValue;
            }
            // Object, and any tag not matched above, returns the object reference storage.
            return this._objectReferenceValue;
        }
        /// <summary>
        /// A missing String entry reads as the empty string, while missing Object or AnimationCurve
        /// entries and every value-type tag read as null.
        /// </summary>
        public object GetObject(int index = 0) {
            if (this._propertyType == SerializablePropertyType.String) {
                return this._stringValue == null || this._stringValue.Length <= index ? "" : this._stringValue[index];
            } else if (this._propertyType == SerializablePropertyType.Object) {
                return this._objectReferenceValue == null || this._objectReferenceValue.Length <= index ? null : this._objectReferenceValue[index];
            } else if (this._propertyType == SerializablePropertyType.AnimationCurve) {
                return this._animationCurve == null || this._animationCurve.Length <= index ? null : (AnimationCurve)this._animationCurve[index];
            }
            return null;
        }
        /// <summary>
        /// Builds a new array by converting each element to T1 through ConvertElement. An element
        /// with no known conversion must already be exactly T1, or it throws InvalidCastException.
        /// A null input gives null.
        /// </summary>
        private T1[] Cast<T1>(System.Array array) {
            // Null storage passes straight through, so GetArray returns null when a Boolean,
            // Color32, Vector2 or Vector3 property has no stored array.
            if (array == null) {
                return null;
            }
            var tmpArray = new T1[array.Length];
            for (int i = 0, l = array.Length; i < l; i++) {
                tmpArray.SetValue((T1)this.ConvertElement(array.GetValue(i), typeof(T1)), i);
            }
            return tmpArray;
        }

        /// <summary>
        /// Maps storage elements to caller-facing ones for the pairs GetArray uses: int 2 to true
        /// and 0 to false, Color to Color32, and Vector4 to Vector2 or Vector3 by dropping trailing
        /// components. Every other pair returns item unchanged.
        /// </summary>
        private object ConvertElement(object item, Type target) {
            if (item is int && target == typeof(bool)) return (int)item != 0;
            if (item is Color && target == typeof(Color32)) return (Color32)(Color)item;
            if (item is Vector4 && target == typeof(Vector2)) return (Vector2)(Vector4)item;
            if (item is Vector4 && target == typeof(Vector3)) return (Vector3)(Vector4)item;
            return item;
        }

        /// <summary>
        /// Maps a value's exact runtime type to its tag; anything else, such as a double or long,
        /// returns fallback, so SetValue leaves the tag as it was.
        /// </summary>
        private SerializablePropertyType TypeOfValue(System.ValueType value, SerializablePropertyType fallback) {
            if (value is int) return SerializablePropertyType.Int;
            if (value is float) return SerializablePropertyType.Float;
            if (value is bool) return SerializablePropertyType.Boolean;
            if (value is Color) return SerializablePropertyType.Color;
            if (value is Color32) return SerializablePropertyType.Color32;
            if (value is Vector2) return SerializablePropertyType.Vector2;
            if (value is Vector3) return SerializablePropertyType.Vector3;
            if (value is Vector4) return SerializablePropertyType.Vector4;
            if (value is Rect) return SerializablePropertyType.Rect;
            if (value is Bounds) return SerializablePropertyType.Bounds;
            if (value is Quaternion) return SerializablePropertyType.Quaternion;
            if (value is LayerMask) return SerializablePropertyType.LayerMask;
            return fallback;
        }

        /// <summary>
        /// Nulls every storage array but leaves _propertyType alone, so each caller sets the tag
        /// itself afterwards.
        /// </summary>
        private void Reset() {
            this._intValue = null;
            this._floatValue = null;
            this._stringValue = null;
            this._colorValue = null;
            this._vector4Value = null;
            this._rectValue = null;
            this._boundsValue = null;
            this._animationCurve = null;
            this._objectReferenceValue = null;
        }
        #endregion
    }
}
