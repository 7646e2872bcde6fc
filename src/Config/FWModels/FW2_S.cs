/*
 * Visibility rules for the FW2-S model: every group and field is shown unconditionally. No
 * property reads the shared config, so these work even before ConfigUtil.Init.
 */
namespace FWOperator.Config.FWModels
{
    class FW2_S : FWModelConfigBase
    {
        public override string ToString()
        {
            return "FW2-S";
        }

        /// <summary>
        /// 外部流量計設定のVisible
        /// </summary>
        public override bool ExtFlowmeterConfigVisible
        {
            get
            {
                // Both external settings groups are shown, which among the FW2 and FW3 classes
                // happens only here.
                return true;
            }
        }

        /// <summary>
        /// 外部圧力調整設定のVisible
        /// </summary>
        public override bool ExtPsensorConfigVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// SlaveAddressのVisible
        /// </summary>
        public override bool SlaveAddressVisible
        {
            // Shown without checking advanced mode, unlike the L and LD variants.
            get
            {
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
                return true;
            }
        }

        /// <summary>
        /// Tuneの進行状況のVisible
        /// </summary>
        public override bool TuneProgressVisible
        {
            // Tune progress is always visible for this model.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 初期化グループのVisible
        /// </summary>
        public override bool InitializationGropuVisible
        {
            // Initialization group always shown.
            get
            {
                return true;
            }
        }
    }
}
