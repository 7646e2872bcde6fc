// Replacement written for FWOperator: a small Modbus RTU master standing in for the original
// library, which no registry provides. It holds only the calls FWOperator makes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace ModbusMaster
{
    /// <summary>
    /// Modbus RTU master on a byte stream. Each call sends one request frame (slave address,
    /// function code, data, CRC-16) and waits for the reply within the read timeout, taken anew at
    /// the start of every call. The device codes 0x41 to 0x48 use the frame layouts of 0x01 to
    /// 0x06, 0x0F and 0x10; the function code given is the one sent.
    /// </summary>
    public class ModbusRtuMaster
    {
        /// <summary>
        /// Diagnostics (function 8) sub-functions that return a counter.
        /// </summary>
        public enum Diagnostic : ushort
        {
            BusMessageCount = 11,
            BusCommunicationErrorCount = 12,
            BusExceptionErrorCount = 13,
            SlaveMessageCount = 14,
            SlaveNoResponseCount = 15,
            SlaveNakCount = 16,
            SlaveBusyCount = 17,
            BusCharacterOverrunCount = 18
        }

        private const int MaxReadRegisters = 125;

        // The silence in ms that ends the bytes dropped before a request.
        private const int DrainSilence = 20;

        private readonly Stream stream;
        private readonly Func<int> readTimeout;
        private readonly object sync = new object();
        private readonly byte[] readBuffer = new byte[256];
        private readonly List<byte> received = new List<byte>();

        // A read left waiting by a timed-out request is kept, and the next request takes it over.
        private Task<int> pendingRead;

        /// <param name="stream">The port's byte stream, open for reading and writing.</param>
        /// <param name="readTimeout">Gives the reply timeout in ms at each request; -1 waits without limit.</param>
        public ModbusRtuMaster(Stream stream, Func<int> readTimeout)
        {
            this.stream = stream;
            this.readTimeout = readTimeout;
        }

        /// <summary>
        /// Closes the stream once no request is under way, so no other thread writes to it while
        /// it closes.
        /// </summary>
        public void Close()
        {
            lock (sync)
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Reads registers with a read-holding (0x03) or read-input (0x04) layout code. A frame
        /// carries at most 125 registers, so a longer read is made in several requests.
        /// </summary>
        public ushort[] ReadUshorts(byte slave, byte functionCode, ushort start, ushort count)
        {
            byte code = StandardCode(functionCode);
            if (code != 0x03 && code != 0x04)
            {
                throw new ArgumentException("Not a register read code: 0x" + functionCode.ToString("X2"));
            }

            ushort[] values = new ushort[count];
            for (int done = 0; done < count; done += MaxReadRegisters)
            {
                ushort address = (ushort)(start + done);
                ushort part = (ushort)Math.Min(count - done, MaxReadRegisters);
                byte[] data = Transact(slave, functionCode, new byte[] { High(address), Low(address), High(part), Low(part) });
                if (data[0] != part * 2)
                {
                    throw new ModbusDataLinkException("Reply holds " + data[0] + " bytes for " + part + " registers");
                }

                for (int i = 0; i < part; i++)
                {
                    values[done + i] = (ushort)((data[1 + i * 2] << 8) | data[2 + i * 2]);
                }
            }
            return values;
        }

        public ushort[] ReadInputRegisters(byte slave, ushort start, ushort count)
        {
            return ReadUshorts(slave, 0x04, start, count);
        }

        /// <summary>
        /// Writes registers with a write-single (0x06, one value) or write-multiple (0x10) layout
        /// code.
        /// </summary>
        public void WriteUshorts(byte slave, byte functionCode, ushort start, ushort[] values)
        {
            byte code = StandardCode(functionCode);
            byte[] data;
            if (code == 0x06 && values.Length == 1)
            {
                data = new byte[] { High(start), Low(start), High(values[0]), Low(values[0]) };
            }
            else if (code == 0x10)
            {
                data = new byte[5 + values.Length * 2];
                data[0] = High(start);
                data[1] = Low(start);
                data[2] = High((ushort)values.Length);
                data[3] = Low((ushort)values.Length);
                data[4] = (byte)(values.Length * 2);
                for (int i = 0; i < values.Length; i++)
                {
                    data[5 + i * 2] = High(values[i]);
                    data[6 + i * 2] = Low(values[i]);
                }
            }
            else
            {
                throw new ArgumentException("Not a register write code for " + values.Length + " values: 0x" + functionCode.ToString("X2"));
            }

            Transact(slave, functionCode, data);
        }

        /// <summary>
        /// Reads coils (0x01) or discrete inputs (0x02) layout; returns count values.
        /// </summary>
        public bool[] ReadBits(byte slave, byte functionCode, ushort start, ushort count)
        {
            byte code = StandardCode(functionCode);
            if (code != 0x01 && code != 0x02)
            {
                throw new ArgumentException("Not a bit read code: 0x" + functionCode.ToString("X2"));
            }

            byte[] data = Transact(slave, functionCode, new byte[] { High(start), Low(start), High(count), Low(count) });
            if (data[0] != (count + 7) / 8)
            {
                throw new ModbusDataLinkException("Reply holds " + data[0] + " bytes for " + count + " bits");
            }

            bool[] bits = new bool[count];
            for (int i = 0; i < count; i++)
            {
                bits[i] = (data[1 + i / 8] & (1 << (i % 8))) != 0;
            }
            return bits;
        }

        /// <summary>
        /// Writes one coil with a write-single-coil (0x05) layout code.
        /// </summary>
        public void WriteBit(byte slave, byte functionCode, ushort address, bool value)
        {
            if (StandardCode(functionCode) != 0x05)
            {
                throw new ArgumentException("Not a coil write code: 0x" + functionCode.ToString("X2"));
            }

            Transact(slave, functionCode, new byte[] { High(address), Low(address), (byte)(value ? 0xFF : 0x00), 0x00 });
        }

        /// <summary>
        /// Read Exception Status (function 7): the slave's eight status bits.
        /// </summary>
        public byte ReadExceptionStatus(byte slave)
        {
            return Transact(slave, 0x07, new byte[0])[0];
        }

        /// <summary>
        /// Diagnostics (function 8). A null data sends one zero word. Returns the first data word
        /// of the reply, e.g. the counter a counter sub-function asks for.
        /// </summary>
        public ushort Diagnostics(byte slave, ushort subFunction, ushort[] data)
        {
            if (data == null)
            {
                data = new ushort[] { 0 };
            }

            byte[] request = new byte[2 + data.Length * 2];
            request[0] = High(subFunction);
            request[1] = Low(subFunction);
            for (int i = 0; i < data.Length; i++)
            {
                request[2 + i * 2] = High(data[i]);
                request[3 + i * 2] = Low(data[i]);
            }

            byte[] reply = Transact(slave, 0x08, request);
            return (ushort)((reply[2] << 8) | reply[3]);
        }

        /// <summary>
        /// Sends one request and returns the data of its reply: the bytes after the function code,
        /// without the CRC.
        /// </summary>
        private byte[] Transact(byte slave, byte functionCode, byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = slave;
            frame[1] = functionCode;
            Array.Copy(data, 0, frame, 2, data.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = Low(crc);
            frame[frame.Length - 1] = High(crc);

            lock (sync)
            {
                int timeout = readTimeout();

                // Bytes read and left over by an earlier exchange, and those already waiting on
                // the line (a reply that came after its timeout), are dropped until the line is
                // silent; a read still waiting then is taken over.
                received.Clear();
                while (Read(DrainSilence) > 0)
                {
                }
                Stopwatch watch = Stopwatch.StartNew();

                try
                {
                    stream.Write(frame, 0, frame.Length);
                    stream.Flush();
                }
                // A stream closed meanwhile (Disconnect during a status update) throws
                // NotSupportedException under Mono: a link error too.
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is NotSupportedException)
                {
                    throw new ModbusDataLinkException("Cannot write to the port: " + e.Message, e);
                }

                Receive(2, timeout, watch);
                bool isException = received[1] == (functionCode | 0x80);
                if (received[1] != functionCode && !isException)
                {
                    throw new ModbusDataLinkException("Reply has function code 0x" + received[1].ToString("X2") + " for 0x" + functionCode.ToString("X2"));
                }

                int length;
                if (isException)
                {
                    length = 5;
                }
                else
                {
                    switch (StandardCode(functionCode))
                    {
                        case 0x01:
                        case 0x02:
                        case 0x03:
                        case 0x04:
                            Receive(3, timeout, watch);
                            length = 5 + received[2];
                            break;
                        case 0x07:
                            length = 5;
                            break;
                        case 0x0F:
                        case 0x10:
                            length = 8;
                            break;
                        default:
                            // 0x05, 0x06 and 0x08 echo the request.
                            length = frame.Length;
                            break;
                    }
                }
                Receive(length, timeout, watch);

                byte[] reply = received.GetRange(0, length).ToArray();
                if (Crc16(reply, length - 2) != (reply[length - 2] | (reply[length - 1] << 8)))
                {
                    throw new ModbusDataLinkException("Reply has a bad CRC");
                }
                if (reply[0] != slave)
                {
                    throw new ModbusDataLinkException("Reply comes from slave " + reply[0] + ", not " + slave);
                }
                if (isException)
                {
                    throw new ModbusApplicationException(functionCode, reply[2]);
                }

                byte[] result = new byte[length - 4];
                Array.Copy(reply, 2, result, 0, result.Length);
                return result;
            }
        }

        /// <summary>
        /// Reads until at least count bytes of the reply are in hand, or the timeout runs out.
        /// </summary>
        private void Receive(int count, int timeout, Stopwatch watch)
        {
            while (received.Count < count)
            {
                int n = Read(timeout < 0 ? Timeout.Infinite : Math.Max(0, timeout - (int)watch.ElapsedMilliseconds));
                if (n < 0)
                {
                    throw new ModbusDataLinkException("No reply within " + timeout + " ms", new TimeoutException());
                }
                if (n == 0)
                {
                    throw new ModbusDataLinkException("The port was closed");
                }
                for (int i = 0; i < n; i++)
                {
                    received.Add(readBuffer[i]);
                }
            }
        }

        /// <summary>
        /// Reads once into readBuffer, taking over a read still waiting. Returns the number of
        /// bytes read (0 at the end of the stream), or -1 when none came within wait ms; the read
        /// is then kept for the next call.
        /// </summary>
        private int Read(int wait)
        {
            try
            {
                if (pendingRead == null)
                {
                    pendingRead = stream.ReadAsync(readBuffer, 0, readBuffer.Length);
                }
                if (!pendingRead.Wait(wait))
                {
                    return -1;
                }
                int n = pendingRead.Result;
                pendingRead = null;
                return n;
            }
            catch (AggregateException e)
            {
                pendingRead = null;
                throw new ModbusDataLinkException("Cannot read from the port: " + e.InnerException.Message, e.InnerException);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is NotSupportedException)
            {
                throw new ModbusDataLinkException("Cannot read from the port: " + e.Message, e);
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

        /// <summary>
        /// CRC-16/Modbus (polynomial 0xA001 reflected, start 0xFFFF) of the first length bytes.
        /// </summary>
        private static ushort Crc16(byte[] bytes, int length)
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

        private static byte High(ushort value)
        {
            return (byte)(value >> 8);
        }

        private static byte Low(ushort value)
        {
            return (byte)value;
        }
    }
}
