/*
 * Checks that an XML round trip through DataContractSerializer gives a separate InstructionLine or
 * SymbolEntry whose fields, lists and arrays equal the source's. Each test fills a record, copies
 * it with the local Copy helper, then compares the copy field by field.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Lasm;
using Xunit;

public class RecordCopyTests
{
    /// <summary>
    /// Serializes into a memory stream, rewinds it, then reads back a new instance of T.
    /// </summary>
    static T Copy<T>(T record)
    {
        var serializer = new DataContractSerializer(typeof(T));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, record);
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }

    [Fact]
    public void ParsedLineIsCopiedWhole()
    {
        var line = new InstructionLine(12) { label = "start", opcode = "ld", op1 = "hl", op2 = "table", address = 0x8000, len = 3 };
        line.values = new List<int> { 0x21, 0x34 };
        line.hexValues = new List<string> { "21", "34" };
        line.word[1] = "ld";
        line.dsz[0] = 2;

        var copy = Copy(line);

        Assert.NotSame(line, copy);
        Assert.Equal((12, "start", "ld", "hl", "table", 0x8000, 3), (copy.lno, copy.label, copy.opcode, copy.op1, copy.op2, copy.address, copy.len));
        Assert.Equal(line.values, copy.values);
        Assert.Equal(line.hexValues, copy.hexValues);
        // Only index 1 was set, so the copy must keep all six slots and the empty ones, not just
        // the assigned word.
        Assert.Equal(new[] { "", "ld", "", "", "", "" }, copy.word);
        Assert.Equal(new[] { 2, 0, 0 }, copy.dsz);
    }

    [Fact]
    public void SymbolEntryIsCopiedWhole()
    {
        var symbol = new SymbolEntry { name = "table", size = 2, defined = 1, address = 0x9000, iaddress = 0x8000, relative = 1, value = 42 };

        var copy = Copy(symbol);

        Assert.NotSame(symbol, copy);
        Assert.Equal(("table", 2, 1, 0x9000, 0x8000, 1, 42), (copy.name, copy.size, copy.defined, copy.address, copy.iaddress, copy.relative, copy.value));
    }
}
