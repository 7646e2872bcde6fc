// Stand-in written for FWOperator: a plain imitation of the FW device's Modbus RTU slave, its
// tables and its answers, so the program can be run and tried without the device. It follows the
// register layout of stubs/FW and src/FW/FWConnectorExt.cs, not the device's firmware.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace FWDevice
{
    /// <summary>
    /// One slave with two sets of tables: one for the standard function codes (0x01 to 0x06,
    /// 0x0F, 0x10) and one for the internal codes 0x41 to 0x48. Each table starts at address 0 and
    /// is sized to cover every address FWOperator reads or writes.
    /// </summary>
    internal class Device
    {
        private class Tables
        {
            public readonly bool[] Coils;
            public readonly bool[] Inputs;
            public readonly ushort[] Holding;
            public readonly ushort[] InputRegisters;

            public Tables(int coils, int inputs, int holding, int inputRegisters)
            {
                Coils = new bool[coils];
                Inputs = new bool[inputs];
                Holding = new ushort[holding];
                InputRegisters = new ushort[inputRegisters];
            }
        }

        // Standard: coils 0-12, holding registers 0-12, input registers 0-17 and 30-37.
        private readonly Tables standard = new Tables(16, 16, 16, 38);

        // Internal: coils 0-7; holding registers up to ExtParams 2000-2033; input registers up to
        // the statistics blocks 1000-8999.
        private readonly Tables device = new Tables(8, 16, 2048, 9000);

        private byte slave = 1;
        private byte exceptionStatus;

        // Diagnostics counters, indexed by their sub-function 11 to 18.
        private readonly ushort[] counters = new ushort[19];

        /// <summary>
        /// Sets a value from one line of the data file or of standard input, e.g.
        /// "ir 12 = 500  # CurrentFlowrate". Returns null, or what is wrong with the line.
        /// </summary>
        public string Set(string line)
        {
            int hash = line.IndexOf('#');
            if (hash >= 0)
            {
                line = line.Substring(0, hash);
            }
            line = line.Trim();
            if (line.Length == 0)
            {
                return null;
            }

            string[] sides = line.Split('=');
            string[] name = sides[0].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int value;
            if (sides.Length != 2 || name.Length == 0
                || !int.TryParse(sides[1].Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value)
                || value < -32768 || value > 65535)
            {
                return "expected TABLE ADDRESS = VALUE, with a value from -32768 to 65535: " + line;
            }

            if (name.Length == 1 && name[0] == "slave" && value >= 1 && value <= 247)
            {
                slave = (byte)value;
                return null;
            }
            if (name.Length == 1 && name[0] == "es" && value >= 0 && value <= 255)
            {
                exceptionStatus = (byte)value;
                return null;
            }

            int address;
            if (name.Length != 2 || !int.TryParse(name[1], NumberStyles.None, CultureInfo.InvariantCulture, out address))
            {
                return "expected TABLE ADDRESS = VALUE: " + line;
            }

            switch (name[0])
            {
                case "coil":
                    return SetBit(standard.Coils, address, value);
                case "di":
                    return SetBit(standard.Inputs, address, value);
                case "hr":
                    return SetRegister(standard.Holding, address, value);
                case "ir":
                    return SetRegister(standard.InputRegisters, address, value);
                case "icoil":
                    return SetBit(device.Coils, address, value);
                case "idi":
                    return SetBit(device.Inputs, address, value);
                case "ihr":
                    return SetRegister(device.Holding, address, value);
                case "iir":
                    return SetRegister(device.InputRegisters, address, value);
                default:
                    return "unknown table " + name[0];
            }
        }

        private static string SetBit(bool[] table, int address, int value)
        {
            if (address >= table.Length || (value != 0 && value != 1))
            {
                return "address past the table's " + table.Length + " or value not 0 or 1";
            }
            table[address] = value == 1;
            return null;
        }

        private static string SetRegister(ushort[] table, int address, int value)
        {
            if (address >= table.Length)
            {
                return "address past the table's " + table.Length;
            }
            table[address] = (ushort)value;
            return null;
        }

        /// <summary>
        /// The length of the request frame at the start of buffer: 0 while too few bytes have come
        /// to tell, -1 for a function this device does not know.
        /// </summary>
        public static int FrameLength(List<byte> buffer)
        {
            if (buffer.Count < 2)
            {
                return 0;
            }
            switch (StandardCode(buffer[1]))
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x08:
                    return 8;
                case 0x07:
                    return 4;
                case 0x0F:
                case 0x10:
                    return buffer.Count < 7 ? 0 : 9 + buffer[6];
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Serves one request frame. Returns the reply frame, or null when none is due (bad CRC,
        /// another slave). Writes one line about it to the console.
        /// </summary>
        public byte[] Serve(byte[] frame)
        {
            if (frame.Length < 4 || Crc16(frame, frame.Length - 2) != (frame[frame.Length - 2] | (frame[frame.Length - 1] << 8)))
            {
                counters[12]++;
                Console.WriteLine("ignored " + frame.Length + " bytes with a bad CRC: " + BitConverter.ToString(frame));
                return null;
            }
            counters[11]++;
            if (frame[0] != slave)
            {
                Console.WriteLine("ignored a request for slave " + frame[0]);
                return null;
            }
            counters[14]++;

            byte functionCode = frame[1];
            string text = "0x" + functionCode.ToString("X2");
            byte[] data;
            byte exception = Answer(frame, ref text, out data);

            byte[] reply;
            if (exception != 0)
            {
                counters[13]++;
                text += " -> exception " + exception;
                reply = new byte[] { slave, (byte)(functionCode | 0x80), exception, 0, 0 };
            }
            else
            {
                reply = new byte[data.Length + 4];
                reply[0] = slave;
                reply[1] = functionCode;
                Array.Copy(data, 0, reply, 2, data.Length);
            }
            ushort crc = Crc16(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);

            Console.WriteLine(text);
            return reply;
        }

        /// <summary>
        /// Carries out the request. Returns 0 and the reply's data (the bytes after the function
        /// code, without CRC), or a Modbus exception code.
        /// </summary>
        private byte Answer(byte[] frame, ref string text, out byte[] data)
        {
            data = null;
            byte functionCode = frame[1];
            bool isInternal = functionCode >= 0x41 && functionCode <= 0x48;
            Tables tables = isInternal ? device : standard;
            string prefix = isInternal ? "i" : "";
            int address = Word(frame, 2);
            int count = Word(frame, 4);

            switch (StandardCode(functionCode))
            {
                case 0x01:
                case 0x02:
                {
                    bool[] table = StandardCode(functionCode) == 0x01 ? tables.Coils : tables.Inputs;
                    text += " read " + prefix + (table == tables.Coils ? "coil " : "di ") + address + " count " + count;
                    if (count == 0 || count > 2000)
                    {
                        return 3;
                    }
                    if (address + count > table.Length)
                    {
                        return 2;
                    }
                    data = new byte[1 + (count + 7) / 8];
                    data[0] = (byte)(data.Length - 1);
                    for (int i = 0; i < count; i++)
                    {
                        if (table[address + i])
                        {
                            data[1 + i / 8] |= (byte)(1 << (i % 8));
                        }
                    }
                    return 0;
                }
                case 0x03:
                case 0x04:
                {
                    ushort[] table = StandardCode(functionCode) == 0x03 ? tables.Holding : tables.InputRegisters;
                    text += " read " + prefix + (table == tables.Holding ? "hr " : "ir ") + address + " count " + count;
                    if (count == 0 || count > 125)
                    {
                        return 3;
                    }
                    if (address + count > table.Length)
                    {
                        return 2;
                    }
                    data = new byte[1 + count * 2];
                    data[0] = (byte)(count * 2);
                    for (int i = 0; i < count; i++)
                    {
                        data[1 + i * 2] = (byte)(table[address + i] >> 8);
                        data[2 + i * 2] = (byte)table[address + i];
                    }
                    return 0;
                }
                case 0x05:
                {
                    text += " write " + prefix + "coil " + address + " = " + (count == 0xFF00 ? 1 : 0);
                    if (address >= tables.Coils.Length)
                    {
                        return 2;
                    }
                    if (count != 0xFF00 && count != 0x0000)
                    {
                        return 3;
                    }
                    tables.Coils[address] = count == 0xFF00;
                    AfterWrite(isInternal, true, address, count == 0xFF00 ? 1 : 0);
                    data = Copy(frame, 2, 4);
                    return 0;
                }
                case 0x06:
                {
                    text += " write " + prefix + "hr " + address + " = " + count;
                    if (address >= tables.Holding.Length)
                    {
                        return 2;
                    }
                    tables.Holding[address] = (ushort)count;
                    AfterWrite(isInternal, false, address, count);
                    data = Copy(frame, 2, 4);
                    return 0;
                }
                case 0x0F:
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < count && 7 + i / 8 < frame.Length - 2; i++)
                    {
                        values.Add((frame[7 + i / 8] & (1 << (i % 8))) != 0 ? "1" : "0");
                    }
                    text += " write " + prefix + "coil " + address + " = " + string.Join(", ", values);
                    if (count == 0 || count > 1968 || frame[6] != (count + 7) / 8)
                    {
                        return 3;
                    }
                    if (address + count > tables.Coils.Length)
                    {
                        return 2;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        tables.Coils[address + i] = values[i] == "1";
                        AfterWrite(isInternal, true, address + i, values[i] == "1" ? 1 : 0);
                    }
                    data = Copy(frame, 2, 4);
                    return 0;
                }
                case 0x10:
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < count && 8 + i * 2 < frame.Length - 2; i++)
                    {
                        values.Add(Word(frame, 7 + i * 2).ToString());
                    }
                    text += " write " + prefix + "hr " + address + " = " + string.Join(", ", values);
                    if (count == 0 || count > 123 || frame[6] != count * 2)
                    {
                        return 3;
                    }
                    if (address + count > tables.Holding.Length)
                    {
                        return 2;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        tables.Holding[address + i] = (ushort)Word(frame, 7 + i * 2);
                        AfterWrite(isInternal, false, address + i, tables.Holding[address + i]);
                    }
                    data = Copy(frame, 2, 4);
                    return 0;
                }
                case 0x07:
                {
                    text += " exception status = " + exceptionStatus;
                    if (isInternal)
                    {
                        return 1;
                    }
                    data = new byte[] { exceptionStatus };
                    return 0;
                }
                case 0x08:
                {
                    // address is the sub-function here, count the data word.
                    text += " diagnostics " + address;
                    if (isInternal)
                    {
                        return 1;
                    }
                    if (address == 10)
                    {
                        Array.Clear(counters, 0, counters.Length);
                    }
                    else if (address >= 11 && address <= 18)
                    {
                        count = counters[address];
                    }
                    else if (address != 0)
                    {
                        return 1;
                    }
                    text += " = " + count;
                    data = new byte[] { frame[2], frame[3], (byte)(count >> 8), (byte)count };
                    return 0;
                }
                default:
                    return 1;
            }
        }

        /// <summary>
        /// What the device does on a write besides storing it, where FWOperator relies on it. The
        /// addresses are those of stubs/FW/FWConnector.cs (Coil, HoldingRegister, InputRegister).
        /// </summary>
        private void AfterWrite(bool isInternal, bool isCoil, int address, int value)
        {
            ushort[] status = standard.InputRegisters;
            if (isInternal && !isCoil && address <= 3)
            {
                // MANUAL_MODE, PRESS, DOWN_RATE and UP_RATE are read back as holding registers 0-3.
                standard.Holding[address] = (ushort)value;
            }
            else if (!isInternal && isCoil && value == 1 && (address == 0 || address == 1 || address == 8))
            {
                // Start, Stop and Detect set WingState (input register 3) to STARTED, STOPPED or
                // DETECTING.
                status[3] = (ushort)(address == 0 ? 2 : address == 1 ? 0 : 1);
            }
            else if (!isInternal && isCoil && (address == 6 || address == 7 || address == 12))
            {
                // The enables show in FWInfo (input register 2): flow tune bit 0, pulsation tune
                // bits 1 and 2 (press and shape tune), startup action bit 3.
                int bits = address == 6 ? 0x01 : address == 7 ? 0x06 : 0x08;
                status[2] = (ushort)(value == 1 ? status[2] | bits : status[2] & ~bits);
            }
            else if (!isInternal && !isCoil && address == 4)
            {
                // TargetFlow shows as TargetFlowrate (input register 11).
                status[11] = (ushort)value;
            }
            else if (!isInternal && !isCoil && address == 5)
            {
                // ModeConfig switches the mode: it shows as ModeId (input register 37).
                status[37] = (ushort)value;
            }
        }

        private static byte StandardCode(byte functionCode)
        {
            switch (functionCode)
            {
                case 0x41: return 0x01;
                case 0x42: return 0x02;
                case 0x43: return 0x03;
                case 0x44: return 0x04;
                case 0x45: return 0x05;
                case 0x46: return 0x06;
                case 0x47: return 0x0F;
                case 0x48: return 0x10;
                default: return functionCode;
            }
        }

        private static int Word(byte[] frame, int offset)
        {
            return offset + 1 < frame.Length ? (frame[offset] << 8) | frame[offset + 1] : 0;
        }

        private static byte[] Copy(byte[] frame, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(frame, offset, part, 0, length);
            return part;
        }

        /// <summary>
        /// CRC-16/Modbus (polynomial 0xA001 reflected, start 0xFFFF) of the first length bytes.
        /// </summary>
        public static ushort Crc16(byte[] bytes, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
