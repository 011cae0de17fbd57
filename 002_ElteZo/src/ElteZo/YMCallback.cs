/*
 * Delegate types for callbacks, with factories that wrap them. CreateActionVoid and CreateAction
 * give Actions that skip a null callback. CreateClosuresForOneCall gives a callback that runs at
 * most once. The CreateClosures overloads bind argument values now for a later call.
 */
using System;

namespace ElteZo
{
	public class YMCallback
	{
		
		public delegate void FunVoid();

		public delegate void FunObject(System.Object o);

		public delegate void FunBool(bool b);

		public delegate void FunString(String s);

		public delegate void FunFloat(float f);

        public delegate void FunInt(int i);

		public delegate void FunLong(long l);

		public delegate void FunTwoInt(int p1, int p2);

        public delegate void FunTwoLong(long p1, long p2);

        public delegate string FunNumFormat(long l, string s);

        public static Action CreateActionVoid(FunVoid fCallback)
        {
            Action ac = () => {
                // fCallback is captured, so a null check here lets the Action be invoked safely
                // even when no callback was given.
                if (fCallback != null) fCallback();
            };
            return ac;
        }

        public static Action<Object> CreateAction(FunObject fCallback)
        {
            Action<Object> ac = (x) => {
                if (fCallback != null) fCallback(x);
            };
            return ac;
        }

        /// <summary>
        /// 生成一个防冲突的回调用于一次调用
        /// </summary>
        /// <param name="fCallback"></param>
        /// <returns></returns>
        public static FunVoid CreateClosuresForOneCall(FunVoid fCallback)
        {
            // Each returned closure has its own flag. The first call with a non-null fCallback
            // sets it before running, so later calls, re-entrant ones included, do nothing.
            bool hasCallback = false;
            return () => {
                if (!hasCallback)
                {
                    if (fCallback != null)
                    {
                        hasCallback = true;
                        fCallback();
                    }
                }
            };
        }

        public static FunVoid CreateClosures(System.Object o, FunObject fCallback)
		{
			return () => 
			{
				// Arguments are bound when the closure is made. fCallback is not null-checked, so
				// a null callback throws only when the closure runs.
				fCallback(o);
			};
		}

        public static FunVoid CreateClosures(int p1, FunInt fCallback)
        {
            return () =>
            {
                fCallback(p1);
            };
        }

        public static FunVoid CreateClosures(float p1, FunFloat fCallback)
        {
            return () =>
            {
                fCallback(p1);
            };
        }

        public static FunVoid CreateClosures(string p1, FunString fCallback)
        {
			return () =>
			{
				fCallback(p1);
			};
        }

        public static FunVoid CreateClosures(int p1, int p2, FunTwoInt fCallback)
        {
			return () =>
			{
				fCallback(p1, p2);
			};
        }

        public static FunVoid CreateClosures(long p1, long p2, FunTwoLong fCallback)
        {
            return () =>
            {
                fCallback(p1, p2);
            };
        }

        /// <summary>
        /// A null callback is skipped.
        /// </summary>
        public static void Call(FunVoid fCallback)
        {
			if (fCallback != null)
			{
				fCallback();
			}
        }
    }
}
