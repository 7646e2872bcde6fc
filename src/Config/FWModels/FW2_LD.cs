/*
 * Visibility rules for the FW2-LD model, which FWConfig also uses as the default and the fallback.
 * External flowmeter settings and the initialization group always show, external pressure settings
 * never show, and slave address, baud rate and tune progress show only in service-engineer mode.
 */
namespace FWOperator.Config.FWModels
{
    class FW2_LD : FWModelConfigBase
    {
        public override string ToString()
        {
            return "FW2-LD";
        }

        /// <summary>
        /// 外部流量計設定のVisible
        /// </summary>
        public override bool ExtFlowmeterConfigVisible
        {
            // Always true, independent of advanced mode.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 外部圧力調整設定のVisible
        /// </summary>
        public override bool ExtPsensorConfigVisible
        {
            // External pressure settings stay hidden for this model.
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
            // Looks the config up on each read, so it fails if ConfigUtil.Init has not run.
            // Toggling advanced mode changes the result without recreating the object.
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
            // Same advanced-mode gate as the two properties above.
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
            // Shown in every mode.
            get
            {
                return true;
            }
        }
    }
}
