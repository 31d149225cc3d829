/*
 * Holds per-device settings for mice, keyboards and PC fans, code tables with display names for
 * LED control types and operations, and LedSent, one LED step made of an operation, a time, two
 * brightness values and 24 colors. LedSent converts a step to and from a fixed 128-byte block
 * inside a larger record buffer, and sentToRecord and recordToSent use the same offsets, so a step
 * written by one reads back with the other.
 */
using System.Windows.Forms;
using System.Drawing;
using NetServ.Net.Json;

namespace DeviceManage
{
    public class MouseConfig
    {
        public MouseModel model { get; set; }
        public ushort softType { get; set; }
        public string name { get; set; }
        public ushort vid { get; set; }
        public ushort pid { get; set; }
        public int appFileBaseAddr { get; set; }
        public int appFileSizeMax { get; set; }
        public string serialNumber { get; set; }
        public string devName { get; set; }
    }

    public class KeyboardConfig
    {
        public KeyboardModel model { get; set; }
        public ushort softType { get; set; }
        public string name { get; set; }
        public ushort vid { get; set; }
        public ushort pid { get; set; }
        public byte rowcount { get; set; }
        public byte columncount { get; set; }
        public byte keycount { get; set; }
        public string serialNumber { get; set; }
        public string devName { get; set; }
    }

    public class PcFanConfig
    {
        public PcModel model { get; set; }
        public ushort softType { get; set; }
        public string name { get; set; }
        public ushort vid { get; set; }
        public ushort pid { get; set; }
        public int appFileBaseAddr { get; set; }
        public int appFileSizeMax { get; set; }
        public string serialNumber { get; set; }
        public string devName { get; set; }
    }


    /// <summary>
    /// Each constant is an index into nameTab, and num is the count of entries; keep num equal to
    /// nameTab's length when adding a type.
    /// </summary>
    public class LedCtrType
    {
        public const int num = 2;
        public const int seq = 0;
        public const int script = 1;
        public static string[] nameTab = new string[] { "序列", "脚本" };
    }

    /// <summary>
    /// Same index-plus-name scheme as LedCtrType, with none at index 0.
    /// </summary>
    public class LedOp
    {
        public const int num = 3;
        public const int none = 0;
        public const int fix = 1;
        public const int change = 2;
        public static string[] nameTab = new string[] { "(空)", "固定", "变化" };
    }

    public class LedSent
    {
        /// <summary>
        /// Sets both the color array length and the number of RGB triplets written and read in the
        /// record block.
        /// </summary>
        public const int ledNum = 24;
        public int op;
        public int time;
        public int bright0, bright1;
        public Color[] color = new Color[ledNum];
        public LedSent()
        {
            for (int i = 0; i < ledNum; i++)
                color[i] = Color.Black;
        }

        /// <summary>
        /// Fills dest's existing color array instead of sharing source's, so later edits to one
        /// step don't change the other.
        /// </summary>
        public static void copy(LedSent source, LedSent dest)
        {
            dest.op = source.op;
            dest.time = source.time;
            dest.bright0 = source.bright0;
            dest.bright1 = source.bright1;
            for (int i = 0; i < ledNum; i++)
                dest.color[i] = source.color[i];
        }

        /// <summary>
        /// Layout from rel: op, time (2 bytes), bright0, bright1, 12 reserved zeros, 24 RGB
        /// triplets, then 39 zero bytes, 128 bytes in all; record needs at least rel+128 bytes, and
        /// op and brightness keep only their low byte.
        /// </summary>
        public static void sentToRecord(LedSent sent, byte[] record, int rel)
        {
            int pos = rel;
            record[rel] = (byte)sent.op;
            pos++;
            // Time is stored little-endian and keeps only its low 16 bits; 300 becomes 0x2C then
            // 0x01.
            record[pos++] = (byte)sent.time;
            record[pos++] = (byte)(sent.time >> 8);
            record[pos++] = (byte)(sent.bright0);
            record[pos++] = (byte)(sent.bright1);

            for (int i = 0; i < 12; i++)
                record[pos++] = 0;

            for (int i = 0; i < ledNum; i++)
            {
                record[pos++] = sent.color[i].R;
                record[pos++] = sent.color[i].G;
                record[pos++] = sent.color[i].B;
            }

            // Runs 13 times (24 to 36), adding 39 zero bytes to close the block at offset 128.
            for (int i = 24; i < 37; i++)
            {                
                record[pos++] = 0;
                record[pos++] = 0;
                record[pos++] = 0;
            }
        }

        public static void recordToSent(byte[] record, int rel, LedSent sent)
        {
            int pos = rel;
            sent.op = record[rel];
            pos++;
            byte low, high;
            low = record[pos++];
            high = record[pos++];
            // Rebuilds the little-endian time; bytes 0x2C and 0x01 give 300.
            sent.time = high * 256 + low; ;
            sent.bright0 = record[pos++];
            sent.bright1 = record[pos++];

            for (int i = 0; i < 12; i++)
                pos++;

            for (int i = 0; i < ledNum; i++)
            {
                byte r, g, b;
                r = record[pos++];
                g = record[pos++];
                b = record[pos++];
                // The three-argument FromArgb sets alpha to 255, so a color stored with another
                // alpha comes back opaque.
                sent.color[i] = Color.FromArgb(r, g, b);
            }
        }
    }
}
