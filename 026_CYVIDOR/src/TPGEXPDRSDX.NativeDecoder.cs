/*
 * Declares one external routine in an unmanaged library, called with the C calling convention,
 * that takes one integer and four references.
 */
using System;
using System.Runtime.InteropServices;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX
    {
        #region ExternalCall
        /// <summary>
        /// Each ref argument passes a pointer, so the native routine can change the caller's
        /// variables in place.
        /// </summary>
        [DllImport("EVMENIA_XPDRModeSCore.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void IsBusy_ToggleDetect_Variable_Decode(int M_in, ref UInt16 Msg_Num, ref UInt16 flag, ref int Flag_Cnt, ref phaseparam txSignal);
        #endregion

    }
}
