/*
 * Visibility rules for the FW2-L model. Both external settings groups and the initialization group
 * are always hidden, while slave address, baud rate and tune progress appear only in
 * service-engineer mode.
 */
namespace FWOperator.Config.FWModels
{
    class FW2_L : FWModelConfigBase
    {
        public override string ToString()
        {
            // Hyphenated label, which differs from the class name.
            return "FW2-L";
        }

        /// <summary>
        /// 外部流量計設定のVisible
        /// </summary>
        public override bool ExtFlowmeterConfigVisible
        {
            // Fixed false, so the external flowmeter settings never show for this model in any
            // mode.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 外部圧力調整設定のVisible
        /// </summary>
        public override bool ExtPsensorConfigVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// SlaveAddressのVisible
        /// </summary>
        public override bool SlaveAddressVisible
        {
            // Reads ConfigUtil's shared config on every access, so ConfigUtil.Init must have run.
            // A change to advanced mode takes effect on the next read without rebuilding this
            // object.
            get
            {
                // 高度なモード
                if (!ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// BaudRateのVisible
        /// </summary>
        public override bool BaudRateVisible
        {
            get
            {
                // 高度なモード
                if (!ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Tuneの進行状況のVisible
        /// </summary>
        public override bool TuneProgressVisible
        {
            // Follows the same advanced-mode gate as slave address and baud rate.
            get
            {
                // 高度なモード
                if (!ConfigUtil.GetConfig().IsAdvancedMode)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 初期化グループのVisible
        /// </summary>
        public override bool InitializationGropuVisible
        {
            // Hidden regardless of mode, unlike the FW2-LD and FW2-S models.
            get
            {
                return false;
            }
        }
    }
}
