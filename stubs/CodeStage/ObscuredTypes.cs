// Stand-in for CodeStage Anti-Cheat's obscured types: each value is kept XOR-masked with a random
// per-instance key, so the plain number is never in memory, and reads back exactly.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// Unlike Anti-Cheat's obscured types, these keep no decoy copy of the value and report nothing
    /// to a cheating detector, so a change to the masked memory goes unnoticed here.
    /// </summary>
    public struct ObscuredInt
    {
        private int key, masked;

        private ObscuredInt(int value) { key = Random.Shared.Next(); masked = value ^ key; }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.masked ^ value.key; }
        public override string ToString() { return ((int)this).ToString(); }
    }

    public struct ObscuredFloat
    {
        private int key, masked;

        private ObscuredFloat(float value) { key = Random.Shared.Next(); masked = BitConverter.SingleToInt32Bits(value) ^ key; }

        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public static implicit operator float(ObscuredFloat value) { return BitConverter.Int32BitsToSingle(value.masked ^ value.key); }
        public override string ToString() { return ((float)this).ToString(); }
    }

    public struct ObscuredDouble
    {
        private long key, masked;

        private ObscuredDouble(double value) { key = Random.Shared.NextInt64(); masked = BitConverter.DoubleToInt64Bits(value) ^ key; }

        public static implicit operator ObscuredDouble(double value) { return new ObscuredDouble(value); }
        public static implicit operator double(ObscuredDouble value) { return BitConverter.Int64BitsToDouble(value.masked ^ value.key); }
        public override string ToString() { return ((double)this).ToString(); }
    }

    public struct ObscuredBool
    {
        private int key, masked;

        private ObscuredBool(bool value) { key = Random.Shared.Next(); masked = (value ? 1 : 0) ^ key; }

        public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
        public static implicit operator bool(ObscuredBool value) { return (value.masked ^ value.key) != 0; }
        public override string ToString() { return ((bool)this).ToString(); }
    }
}

namespace CodeStage.AntiCheat.Storage
{
    // The game's files import this namespace; nothing from it is used.
    internal static class NamespaceMarker { }
}
