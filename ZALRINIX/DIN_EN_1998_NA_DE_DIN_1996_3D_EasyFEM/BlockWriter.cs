/*
 * Collects the bytes of one 512-byte-aligned block in memory, then copies them to a shared
 * BinaryWriter. A subclass supplies the block name through Desc and its payload through Data.
 * CreateBlock runs Header, Data, Suffix and FillBlock in that order. It then writes the number of
 * the last 512-byte unit into the header and advances the caller's block counter. Every typed
 * writer ends in Byte or Char, so values land in byteList in call order. WriteData must come after
 * CreateBlock, and since byteList is never cleared, each instance builds one block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using reportGeneration;
using EasyFEMCalc;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Klasse sind sämtliche Informationen gewidmet, die zur Erstellung eines .gra-Files benötigt werden.
    /// Dabei werden die ersten vier Blöcke - ohne Ergebnisse - eingelesen und die Blockinformationen abgespeichert.
    /// Die restlichen Blöcke müssen nachgebildet werden. Hier werden die ersten Variablen verwendet.
    /// </summary>
    public abstract class BlockWriter
    {
        /// <summary>
        /// Grows by one entry per written byte. CreateBlock and SystemArBlock patch fixed offsets
        /// in it, so those offsets count from the first header byte.
        /// </summary>
        protected List<byte> byteList = new List<byte>();

        protected int byteCount = 0;

        protected BuildingDINfe building;

        protected BinaryWriter bw;

        public BlockWriter(BuildingDINfe building, BinaryWriter bw)
        {
            try
            {
                this.building = building;
                this.bw = bw;
            }
            catch (Exception)
            {
            }
        }

        public void Byte(byte b)
        {
            try
            {
                byteList.Add(b);

                byteCount++;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps only the low 8 bits of the UTF-16 code unit: characters up to U+00FF give their
        /// own byte, while U+20AC, for example, becomes 0xAC.
        /// </summary>
        public void Char(char c)
        {
            try
            {
                byteList.Add((byte)c);

                byteCount++;
            }
            catch (Exception)
            {
            }
        }

        public void String(string s)
        {
            try
            {
                foreach (char c in s)
                {
                    Char(c);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Byte order is whatever BitConverter gives on the machine, little-endian on the usual
        /// platforms, so 5 becomes 05 00 00 00.
        /// </summary>
        public void Int(Int32 i)
        {
            try
            {
                foreach (byte b in BitConverter.GetBytes(i))
                {
                    Byte(b);
                }
            }
            catch (Exception)
            {
            }
        }

        public void ShortInt(Int16 i)
        {
            try
            {
                foreach (byte b in BitConverter.GetBytes(i))
                {
                    Byte(b);
                }
            }
            catch (Exception)
            {
            }
        }

        public void UShortInt(UInt16 i)
        {
            try
            {
                foreach (byte b in BitConverter.GetBytes(i))
                {
                    Byte(b);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Swaps the two 16-bit halves: on a little-endian machine BitConverter turns 0x00010002
        /// into 02 00 01 00, and this writes it as 01 00 02 00.
        /// </summary>
        public void RInt(Int32 i)
        {
            try
            {
                byte[] bs = BitConverter.GetBytes(i);
                Byte(bs[2]);
                Byte(bs[3]);
                Byte(bs[0]);
                Byte(bs[1]);
            }
            catch (Exception)
            {
            }
        }

        public void UInt(UInt32 i)
        {
            try
            {
                foreach (byte b in BitConverter.GetBytes(i))
                {
                    Byte(b);
                }
            }
            catch (Exception)
            {
            }
        }

        public void Double(double d)
        {
            try
            {
                foreach (byte b in BitConverter.GetBytes(d))
                {
                    Byte(b);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public abstract string Desc { get; }

        /// <summary>
        /// Always writes 40 bytes: the 12-byte name field, the block number at offsets 12 to 15, a
        /// placeholder 1 at 16 to 19 that CreateBlock overwrites, and a fixed 20-character string.
        /// </summary>
        public virtual void Header(int blockNr)
        {
            try
            {
                if (Desc.Length > 12)
                {
                    String(Desc.Substring(0, 12));
                }
                else
                {
                    String(Desc);
                    for (int i = Desc.Length; i < 12; i++)
                    {
                        Char(' ');
                    }
                }
                Int(blockNr);
                Int(1);
                String("108631-01-1110:00:00");
            }
            catch (Exception) { }
        }


        public virtual void Data()
        {
        }

        /// <summary>
        /// The zero padding makes name plus zeros 128 bytes, then the name repeats; for "MAT" that
        /// is 3 + 125 + 3 = 131 bytes.
        /// </summary>
        public virtual void Suffix()
        {
            try
            {
                String(Desc);
                for (int i = 0; i < (128 - Desc.Length); i++)
                {
                    Byte(0);
                }
                String(Desc);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A list that is already aligned gets nothing; 1100 bytes get 436 zeros and end at 1536.
        /// </summary>
        public virtual void FillBlock()
        {
            try
            {
                if (byteList.Count % 512 == 0)
                {
                    return;
                }
                int add = 512 - (byteList.Count % 512);
                for (int i = 0; i < add; i++)
                {
                    Byte(0);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On entry blockNr is the number of this block's first 512-byte unit. Example: blockNr 5
        /// with 1100 bytes after Suffix pads to 1536, which is 3 units, so offsets 16 to 19 get 7
        /// and blockNr returns as 8.
        /// </summary>
        public virtual void CreateBlock(ref int blockNr)
        {
            try
            {
                Header(blockNr);
                Data();
                Suffix();
                FillBlock();
                int blockCount = (byteList.Count / 512);
                byte[] cs = BitConverter.GetBytes(blockNr + blockCount - 1);
                byteList[16] = cs[0];
                byteList[17] = cs[1];
                byteList[18] = cs[2];
                byteList[19] = cs[3];
                blockNr += blockCount;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual void WriteData()
        {
            try
            {
                foreach (byte b in byteList)
                {
                    bw.Write(b);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
