/*
 * Builds one instruction line and one symbol entry, copies each through an in-memory XML round
 * trip with DataContractSerializer, and prints the copies' fields to show which values come back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Lasm;

class Program
{
    static T Copy<T>(T record)
    {
        var serializer = new DataContractSerializer(typeof(T));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, record);
        // WriteObject leaves the stream at its end, so without rewinding, ReadObject would have
        // nothing to read.
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }

    static void Main()
    {
        var line = new InstructionLine(7) { label = "loop", opcode = "ld", op1 = "a", op2 = "count", address = 0x100, len = 3 };
        line.hexValues = new List<string> { "3A", "34", "12" };
        var symbol = new SymbolEntry { name = "count", size = 1, address = 0x1234, iaddress = 0x100, value = 5 };

        var l = Copy(line);
        Console.WriteLine($"line {l.lno}: {l.label}: {l.opcode} {l.op1},{l.op2} at {l.address:X4}, {l.len} bytes: {string.Join(" ", l.hexValues)}");
        var s = Copy(symbol);
        Console.WriteLine($"symbol {s.name}: size {s.size}, address {s.address:X4}, used at {s.iaddress:X4}, value {s.value}");
    }
}
