using System;
using System.Runtime.InteropServices;

namespace LorveLor
{
    /// <summary>
    /// One line of checkedListBox_fromLanc read as ANSI chars: each field stands at its column of
    /// the line, under the header buttons Date, Port Ident:, VP, Length, Wiring and Results.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct DataInCheckedListBox
    {
        [FieldOffset(7)]
        public fixed sbyte TIME[10];

        [FieldOffset(25)]
        public fixed sbyte PORT_ID[15];

        [FieldOffset(45)]
        public fixed sbyte VP[3];

        [FieldOffset(56)]
        public fixed sbyte LENGTH[8];

        [FieldOffset(71)]
        public fixed sbyte WIRING[10];

        [FieldOffset(89)]
        public fixed sbyte RESULT[20];
    }
}
