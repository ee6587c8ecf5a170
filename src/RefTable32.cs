using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MileNix.Collections;
using MileNix.Linq;

namespace MileNix
{
    /// <summary>
    /// A table of consecutive 32-bit registers numbered from Origin. Every data bit has its own
    /// enabled flag, so a byte, nibble or bit of a register can be null while the rest of the
    /// register holds values. A value is null unless all bits of its field are enabled.
    /// </summary>
    public class RefTable32
    {
        public RefTable32(int origin, int count)
        {
            this.Origin = origin;
            this.Items = Enumerable.Range(origin, count).Select(n => new RefItem(n)).ToArray();
        }

        /// <summary>
        /// Makes a deep copy: the new table shares no item with the source.
        /// </summary>
        public RefTable32(RefTable32 source)
        {
            this.Origin = source.Origin;
            this.Items = source.Items.Select(o => new RefItem(o.RefNumber).CopyFrom(o)).ToArray();
        }

        public int Origin { get; private set; }

        private RefItem[] Items { get; set; }

        /// <summary>
        /// Gives the items in register order, one per register.
        /// </summary>
        public IEnumerable<RefItem> Enumerate()
        {
            return this.Items;
        }

        public string Dump(Func<RefItem, string> format)
        {
            return this.Items.Select(format).Join(Environment.NewLine);
        }

        /// <summary>
        /// Register numbers are absolute; a number outside the table throws.
        /// </summary>
        private RefItem Item(int refNumber)
        {
            return this.Items[refNumber - this.Origin];
        }

        public int? GetInt32(int refNumber)
        {
            var value = this.Item(refNumber).Get(0, 32);
            return value.HasValue ? unchecked((int)value.Value) : (int?)null;
        }

        public void SetInt32(int refNumber, int? value)
        {
            this.Item(refNumber).Set(0, 32, value.HasValue ? unchecked((uint)value.Value) : (uint?)null);
        }

        public float? GetSingle(int refNumber)
        {
            var value = this.Item(refNumber).Get(0, 32);
            return value.HasValue ? BitConverter.ToSingle(BitConverter.GetBytes(value.Value), 0) : (float?)null;
        }

        public void SetSingle(int refNumber, float? value)
        {
            this.Item(refNumber).Set(0, 32, value.HasValue ? BitConverter.ToUInt32(BitConverter.GetBytes(value.Value), 0) : (uint?)null);
        }

        /// <summary>
        /// Byte 0 is the lowest 8 bits of the register.
        /// </summary>
        public byte? GetByte(int refNumber, int index)
        {
            var value = this.Item(refNumber).Get(8 * index, 8);
            return value.HasValue ? (byte)value.Value : (byte?)null;
        }

        public void SetByte(int refNumber, int index, byte? value)
        {
            this.Item(refNumber).Set(8 * index, 8, value);
        }

        /// <summary>
        /// Nibble 0 is the lowest 4 bits of the register, nibble 7 the highest.
        /// </summary>
        public byte? GetNibble(int refNumber, int index)
        {
            var value = this.Item(refNumber).Get(4 * index, 4);
            return value.HasValue ? (byte)value.Value : (byte?)null;
        }

        public void SetNibble(int refNumber, int index, byte? value)
        {
            this.Item(refNumber).Set(4 * index, 4, value);
        }

        public bool? GetBit(int refNumber, int index)
        {
            var value = this.Item(refNumber).Get(index, 1);
            return value.HasValue ? value.Value != 0 : (bool?)null;
        }

        public void SetBit(int refNumber, int index, bool? value)
        {
            this.Item(refNumber).Set(index, 1, value.HasValue ? (value.Value ? 1u : 0u) : (uint?)null);
        }

        /// <summary>
        /// The bit as 0 or 1; any non-zero value sets it.
        /// </summary>
        public int? GetBitValue(int refNumber, int index)
        {
            var value = this.Item(refNumber).Get(index, 1);
            return value.HasValue ? (int)value.Value : (int?)null;
        }

        public void SetBitValue(int refNumber, int index, int? value)
        {
            this.Item(refNumber).Set(index, 1, value.HasValue ? (value.Value != 0 ? 1u : 0u) : (uint?)null);
        }

        /// <summary>
        /// Copies count registers starting at from onto the registers starting at to. The sources
        /// are read before any target is written, so the ranges may overlap.
        /// </summary>
        public void Copy(int from, int to, int count)
        {
            var sources = Enumerable.Range(from, count)
                .Select(n => new RefItem(n).CopyFrom(this.Item(n)))
                .ToArray();
            Enumerable.Range(0, count).ForEach(i => this.Item(to + i).CopyFrom(sources[i]));
        }

        /// <summary>
        /// Sets count registers starting at start to null.
        /// </summary>
        public void Initialize(int start, int count)
        {
            Enumerable.Range(start, count).ForEach(n => this.Item(n).Initialize());
        }

        /// <summary>
        /// One register: 4 data bytes in the machine's byte order (as BitConverter reads them) and
        /// 32 enabled flags, flag i for bit i of the value.
        /// </summary>
        public class RefItem
        {
            public RefItem(int refNumber)
            {
                this.RefNumber = refNumber;
                this.Data = new byte[4];
                this.Enabled = new BitArray(32);
            }

            public int RefNumber { get; private set; }

            public BitArray Enabled { get; private set; }

            public byte[] Data { get; private set; }

            /// <summary>
            /// Makes the whole register null.
            /// </summary>
            public void Initialize()
            {
                Array.Clear(this.Data, 0, this.Data.Length);
                this.Enabled.SetAll(false);
            }

            internal RefItem CopyFrom(RefItem source)
            {
                Array.Copy(source.Data, this.Data, this.Data.Length);
                this.Enabled = new BitArray(source.Enabled);
                return this;
            }

            internal uint? Get(int bit, int width)
            {
                if (this.Enabled.Enumerate(bit).Take(width).Any(o => !o)) { return null; }
                var mask = (uint)((1UL << width) - 1);
                return (BitConverter.ToUInt32(this.Data, 0) >> bit) & mask;
            }

            /// <summary>
            /// Writes the field and leaves the other bits of the register as they are. Null
            /// disables the field and clears its data bits.
            /// </summary>
            internal void Set(int bit, int width, uint? value)
            {
                var mask = (uint)((1UL << width) - 1) << bit;
                var data = BitConverter.ToUInt32(this.Data, 0) & ~mask;
                if (value.HasValue) { data |= (value.Value << bit) & mask; }
                BitConverter.GetBytes(data).CopyTo(this.Data, 0);
                this.Enabled.Set(bit, width, value.HasValue);
            }
        }
    }
}
