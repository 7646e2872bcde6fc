/*
 * Serial Modbus link settings stored in config.xml. ConfigUtil's defaults are slave 1 on COM1 at
 * 57600 baud, even parity, read and write timeouts of 100, a non-standard port and no
 * auto-connect.
 */
namespace FWOperator.Config
{
    public class ModbusConfig
    {
        public int    SlaveAddress   { get; set; }
        public string ComPort        { get; set; }
        public int    BaudRate       { get; set; }
        public string Parity         { get; set; }
        public int    ReadTimeout    { get; set; }
        public int    WriteTimeout   { get; set; }
        public bool   IsStandardPort { get; set; }
        public bool   AutoConnect    { get; set; }
    }
}
