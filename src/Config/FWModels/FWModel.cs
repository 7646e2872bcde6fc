namespace FWOperator.Config.FWModels
{
    /// <summary>
    /// 機種 (config.xml の FW/Model)
    /// </summary>
    public enum FWModel
    {
        FW_L,
        FW_LD,
        FW_S,
        FW2_L,
        FW2_LD,
        FW2_S,
        FW3_LS
    }
}
