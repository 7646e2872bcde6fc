namespace FWOperator.Config.FWModels
{
    /// <summary>
    /// One subclass per model; FWConfig picks it from the model value, and each property says
    /// whether a settings area is shown.
    /// </summary>
    public abstract class FWModelConfigBase
    {
        /// <summary>
        /// 外部流量計設定のVisible
        /// </summary>
        public abstract bool ExtFlowmeterConfigVisible { get; }

        /// <summary>
        /// 外部圧力調整設定のVisible
        /// </summary>
        public abstract bool ExtPsensorConfigVisible { get; }

        /// <summary>
        /// BaudRateのVisible
        /// </summary>
        public abstract bool BaudRateVisible { get;  }

        /// <summary>
        /// SlaveAddressのVisible
        /// </summary>
        public abstract bool SlaveAddressVisible { get;  }

        /// <summary>
        /// Tuneの進行状況のVisible
        /// </summary>
        public abstract bool TuneProgressVisible { get; }

        /// <summary>
        /// 初期化グループのVisible
        /// </summary>
        public abstract bool InitializationGropuVisible { get; }
    }
}
