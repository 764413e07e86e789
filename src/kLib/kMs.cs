using System;
using System.Runtime.InteropServices;

namespace kLib
{ // Message管理
    public class clskMs
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int MessageBox(IntPtr hWnd, string lpText, string lpCaption, uint uType);
        private const uint MB_ICONERROR = 0x10;
        private const uint MB_ICONWARNING = 0x30;

        //-------------------------------------------------------------------------------
        // bCondition が false の時だけ、コード付きでユーザーに知らせる
        //-------------------------------------------------------------------------------
        public static void SUPER_ASSERT(bool bCondition, uint u32Code, string rcMessage)
        {
            if (bCondition) { return; }
            MessageBox(IntPtr.Zero, rcMessage + "\n(0x" + u32Code.ToString("x8") + ")", "ASSERT", MB_ICONERROR);
        }
        public static void SUPER_ASSERT(bool bCondition, string rcMessage)
        {
            if (bCondition) { return; }
            MessageBox(IntPtr.Zero, rcMessage, "ASSERT", MB_ICONERROR);
        }
        public static void SUPER_WARNING(bool bCondition, uint u32Code, string rcMessage)
        {
            if (bCondition) { return; }
            MessageBox(IntPtr.Zero, rcMessage + "\n(0x" + u32Code.ToString("x8") + ")", "WARNING", MB_ICONWARNING);
        }

        //-------------------------------------------------------------------------------
        // 何もしない(未使用変数の警告よけ)
        //-------------------------------------------------------------------------------
        public static void nop(object rcObject) { }

        //-------------------------------------------------------------------------------
        // 大きい方を返す
        //-------------------------------------------------------------------------------
        public static double g_max(double f64L, double f64R)
        {
            return (f64L < f64R) ? f64R : f64L;
        }

        //-------------------------------------------------------------------------------
        // 0 ～ s32Max-1 の乱数。前回と同じ値は返さない(s32Max が 1 の時は 0)
        //-------------------------------------------------------------------------------
        public static int g_randExclusionEqual(int s32Max)
        {
            int l_s32Rand = t_cRandom.Next(s32Max);
            while (1 < s32Max && l_s32Rand == t_s32RandLast)
            {
                l_s32Rand = t_cRandom.Next(s32Max);
            }
            t_s32RandLast = l_s32Rand;
            return l_s32Rand;
        }
        private static Random t_cRandom = new Random();
        private static int t_s32RandLast = -1;
    }
}
