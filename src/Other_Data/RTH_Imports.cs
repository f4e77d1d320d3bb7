/*
 * Declares static P/Invoke entry points into native RthDLL.dll; if the library cannot be found at
 * run time, the first call throws DllNotFoundException.
 */
using System;
using System.Runtime.InteropServices;

namespace Halo2Guerilla.Other_Data { public class RTH_Imports {

        #region default imports

        /// <summary>
        /// The IP argument is marshalled as a null-terminated ANSI string, and the int result comes
        /// back uninterpreted.
        /// </summary>
        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern int InitRTH(string IP);

        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern void DeInitRTH();

        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern void Poke(UInt32 Addr, UInt32 Data, Int32 size);

        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern void Stop();

        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern void Go();

        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern UInt32 GetUint(UInt32 Addr);

        [DllImport("RthDLL.dll", CharSet = CharSet.Ansi)]
        public static extern uint ConvertFloat(float f);

        #endregion

    } }
