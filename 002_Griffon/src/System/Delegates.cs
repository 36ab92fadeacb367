/*
 * Declares Action and Func delegates taking five to ten arguments in the System namespace; each
 * arity is a distinct generic type, so these coexist with same-named delegates of other arities.
 */
namespace System
{
    /// <summary>
    /// Action forms return nothing; parameter o0 takes type T0, o1 takes T1, and so on.
    /// </summary>
    public delegate void Action<T0, T1, T2, T3, T4>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4);
    public delegate void Action<T0, T1, T2, T3, T4, T5>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5);
    public delegate void Action<T0, T1, T2, T3, T4, T5, T6>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6);
    public delegate void Action<T0, T1, T2, T3, T4, T5, T6, T7>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6, T7 o7);
    public delegate void Action<T0, T1, T2, T3, T4, T5, T6, T7, T8>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6, T7 o7, T8 o8);
    public delegate void Action<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6, T7 o7, T8 o8, T9 o9);

    /// <summary>
    /// Func forms put the result type R last, after every argument type, e.g.
    /// Func&lt;int,int,int,int,int,string&gt;.
    /// </summary>
    public delegate R Func<T0, T1, T2, T3, T4, R>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4);
    public delegate R Func<T0, T1, T2, T3, T4, T5, R>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5);
    public delegate R Func<T0, T1, T2, T3, T4, T5, T6, R>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6);
    public delegate R Func<T0, T1, T2, T3, T4, T5, T6, T7, R>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6, T7 o7);
    public delegate R Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, R>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6, T7 o7, T8 o8);
    public delegate R Func<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, R>(T0 o0, T1 o1, T2 o2, T3 o3, T4 o4, T5 o5, T6 o6, T7 o7, T8 o8, T9 o9);
}
