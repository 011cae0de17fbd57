namespace GameFrameLua
{
    /// <summary>
    /// Functions of five to eight parameters, the ones DynamicDelegateFactory registers in place of
    /// System.Func; TemplateFunc builds them from a Lua function.
    /// </summary>
    public delegate RT TKFunc<T1, T2, T3, T4, T5, RT>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5);
    public delegate RT TKFunc<T1, T2, T3, T4, T5, T6, RT>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6);
    public delegate RT TKFunc<T1, T2, T3, T4, T5, T6, T7, RT>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7);
    public delegate RT TKFunc<T1, T2, T3, T4, T5, T6, T7, T8, RT>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8);
}
