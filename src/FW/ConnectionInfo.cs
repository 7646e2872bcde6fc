/*
 * Holds the serial Modbus connection settings, connection flags and error counters, either with
 * built-in defaults or copied from a ModbusConfig. It creates SerialPort objects from those
 * settings and reports an error state by comparing the counters with fixed thresholds.
 */
using FWOperator.Config;
using System.IO.Ports;

namespace FWOperator.FW
{
    public class ConnectionInfo
    {
        public string ComPort = "COM1";
        public int BaudRate = 57600;
        public byte SlaveAddress;
        public Parity Parity = Parity.Even;
        public StopBits StopBits = StopBits.One;

        public bool IsAutoConnect;

        public bool IsRequestedConnect;

        public bool IsConnected;

        public int ReadTimeout = 100;
        public int WriteTimeout = 100;

        public int LinkErrorCount;
        public const int LINK_ERROR_THRESHOLD = 10;

        public int TimeoutCount;
        public const int TIMEOUT_THRESHOLD = 10;

        public ConnectionInfo()
        {
        }

        /// <summary>
        /// The parity text is compared case-sensitively, and any value other than "Odd" or "Even"
        /// gives Parity.None; the slave address keeps only the low 8 bits of the configured value.
        /// </summary>
        public ConnectionInfo(ModbusConfig conf)
        {
            this.SlaveAddress = (byte)conf.SlaveAddress;
            this.ComPort = conf.ComPort;
            this.BaudRate = conf.BaudRate;
            if (conf.Parity.Equals("Odd"))
            {
                Parity = Parity.Odd;
            }
            else if (conf.Parity.Equals("Even"))
            {
                Parity = Parity.Even;
            }
            else
            {
                Parity = Parity.None;
            }

            this.ReadTimeout = conf.ReadTimeout;
            this.WriteTimeout = conf.WriteTimeout;
            this.IsAutoConnect = conf.AutoConnect;
        }

        /// <summary>
        /// Each call returns a new, unopened port with 8 data bits and one stop bit; the timeouts
        /// are in milliseconds.
        /// </summary>
        public SerialPort CreatePort()
        {
            return new SerialPort()
            {
                PortName = ComPort,
                BaudRate = BaudRate,
                DataBits = 8,
                StopBits = StopBits.One,
                Parity = Parity,
                ReadTimeout = ReadTimeout,
                WriteTimeout = WriteTimeout
            };
        }

        public bool IsError => IsTimeoutError || IsLinkError;

        /// <summary>
        /// The comparison is strictly greater, so a count of exactly 10 is not yet an error and the
        /// 11th one is.
        /// </summary>
        public bool IsTimeoutError => TimeoutCount > TIMEOUT_THRESHOLD;

        public bool IsLinkError => LinkErrorCount > LINK_ERROR_THRESHOLD;
    }
}
