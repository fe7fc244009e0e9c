/*
 * Declares plain serializable records with public mutable fields: InstructionLine holds the fields
 * for one numbered line, and SymbolEntry holds a symbol's name, size, addresses and value. The two
 * enums each declare only Undefined, which InstructionLine uses as the starting value of its type
 * and operand-type fields.
 */
using System;
using System.Collections.Generic;

namespace Lasm
{
    [Serializable]
    public sealed class InstructionLine
    {
        public int lno;
        /// <summary>
        /// Neither this list nor hexValues is initialized here, so both stay null until something
        /// assigns them.
        /// </summary>
        public List<int> values; // 1,2 or 3 values if bytes/words/dwords
        public List<string> hexValues; // 1,2 or 3 values if bytes/words/dwords
        public InstructionType type = InstructionType.Undefined;
        public string label = string.Empty;
        public int address = 0;
        public int len = 0;
        public string opcode = string.Empty;
        public string op1 = string.Empty;
        public string op2 = string.Empty;
        public OperandType op1t = OperandType.Undefined;
        public OperandType op2t = OperandType.Undefined;
        public int opno = 0;
        /// <summary>
        /// The six slots start as empty strings, so no element is null before it is assigned.
        /// </summary>
        public string [] word = { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        public int [] dsz = { 0, 0, 0 };
        public bool relative = false;
        public string variable = string.Empty;
        public bool merge = false;

        public InstructionLine()
        {
            this.lno = 0;
        }
        /// <summary>
        /// The two constructors differ only in lno, and the parameterless one sets it to 0.
        /// </summary>
        public InstructionLine(int lineNumber)
        {
            this.lno = lineNumber;
        }
    }

    
    [Serializable]
    public class SymbolEntry
    {
        public string name;
        public int size;
        public int defined;
        public int address;
        public int iaddress; // instruction start address, to see if it is defined before/after instruction
        public int relative;
        public int value;
    
        public SymbolEntry() { }
    }

    public enum InstructionType
    {
        /// <summary>
        /// Undefined is the only member and has the value 0, which matches the default of any field
        /// of this type.
        /// </summary>
        Undefined
    }

    public enum OperandType
    {
        Undefined
    }


}
