/*
 * Root of the XML settings: the serial link, measurement, device model and optional
 * service-engineer sections, plus two flags derived from the optional section.
 */
namespace FWOperator.Config
{
    public class Config
    {
        public ModbusConfig Modbus { get; set; }

        public MeasurementConfig Measurement { get; set; }

        /// <summary>
        /// デバイスの情報
        /// </summary>
        public FWConfig FW { get; set; } = new FWConfig();

        /// <summary>
        /// サービスエンジニアモードの情報
        /// </summary>
        public AdvancedConfig Advanced { get; set; }

        /// <summary>
        /// サービスエンジニアモードか
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Advanced is null in the default config, so a missing section means advanced mode
                // is off.
                if (Advanced != null &&
                    Advanced.Enabled == true)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// フィードバックロギングが有効な場合の出力の取得
        /// </summary>
        public bool EnabledFeedbackLog
        {
            get
            {
                // Checking IsAdvancedMode first keeps Advanced from being dereferenced while null.
                // Feedback logging set true with Enabled false still yields false.
                if (IsAdvancedMode &&
                    Advanced.EnabledFeedbackLog)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
