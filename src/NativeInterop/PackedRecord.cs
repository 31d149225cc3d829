/*
 * Defines a native-layout record holding an int followed by a short.
 */
using System.Runtime.InteropServices;

namespace NativeInterop
{
    /// <summary>
    /// Pack = 2 puts Flag at offset 4 and makes the struct 6 bytes instead of 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct PackedRecord
    {
#pragma warning disable CS0649 // 从未对 字段赋值，字段将一直保持其默认值
        internal int Value;

        internal short Flag;
#pragma warning restore CS0649 // 从未对 字段赋值，字段将一直保持其默认值
    }
}
