namespace GameFrameLua
{
    /// <summary>
    /// Actions of five to eight parameters, the counterpart of TKFunc; TemplateAction builds them
    /// from a Lua function. Declared in GameFrameLua, so the name does not clash with the ObneBex
    /// namespace (a type with type arguments never names a namespace).
    /// </summary>
    public delegate void ObneBex<T1, T2, T3, T4, T5>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5);
    public delegate void ObneBex<T1, T2, T3, T4, T5, T6>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6);
    public delegate void ObneBex<T1, T2, T3, T4, T5, T6, T7>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7);
    public delegate void ObneBex<T1, T2, T3, T4, T5, T6, T7, T8>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8);
}
