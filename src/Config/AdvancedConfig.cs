namespace FWOperator.Config
{
    /// <summary>
    /// サービスエンジニアモード情報
    /// </summary>
    public class AdvancedConfig
    {
        /// <summary>
        /// サービスエンジニアモード 有効／無効情報
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// FWフィードバックロギング 有効／無効情報
        /// </summary>
        public bool EnabledFeedbackLog { get; set; }
    }
}
