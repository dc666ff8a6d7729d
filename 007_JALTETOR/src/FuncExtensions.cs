using System;

namespace JALTETOR
{
    public static class FuncExtensions
    {
        /// <summary>Fixes the first argument of a two-argument function.</summary>
        public static Func<T2, TResult> Bind<T1, T2, TResult>(this Func<T1, T2, TResult> func, T1 arg)
        {
            return x => func(arg, x);
        }
    }
}
