namespace FWOperator.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FWOperator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対し現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string About_Version {
            get {
                return ResourceManager.GetString("About_Version", resourceCulture);
            }
        }
        
        internal static string About_Year {
            get {
                return ResourceManager.GetString("About_Year", resourceCulture);
            }
        }
        
        internal static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        internal static string Button_CCW {
            get {
                return ResourceManager.GetString("Button_CCW", resourceCulture);
            }
        }
        
        internal static string Button_Close {
            get {
                return ResourceManager.GetString("Button_Close", resourceCulture);
            }
        }
        
        internal static string Button_CW {
            get {
                return ResourceManager.GetString("Button_CW", resourceCulture);
            }
        }
        
        internal static string Button_Finish {
            get {
                return ResourceManager.GetString("Button_Finish", resourceCulture);
            }
        }
        
        internal static string Button_Next {
            get {
                return ResourceManager.GetString("Button_Next", resourceCulture);
            }
        }
        
        internal static string Button_Start {
            get {
                return ResourceManager.GetString("Button_Start", resourceCulture);
            }
        }
        
        internal static string Button_Stop {
            get {
                return ResourceManager.GetString("Button_Stop", resourceCulture);
            }
        }
        
        internal static string Button_Yes {
            get {
                return ResourceManager.GetString("Button_Yes", resourceCulture);
            }
        }
        
        internal static string Chart_X {
            get {
                return ResourceManager.GetString("Chart_X", resourceCulture);
            }
        }
        
        internal static string Chart_Y_Flowrate_mL {
            get {
                return ResourceManager.GetString("Chart_Y_Flowrate_mL", resourceCulture);
            }
        }
        
        internal static string Chart_Y_Flowrate_uL {
            get {
                return ResourceManager.GetString("Chart_Y_Flowrate_uL", resourceCulture);
            }
        }
        
        internal static string Chart_Y_Pressure {
            get {
                return ResourceManager.GetString("Chart_Y_Pressure", resourceCulture);
            }
        }
        
        internal static string Dialog_CloseQuestion {
            get {
                return ResourceManager.GetString("Dialog_CloseQuestion", resourceCulture);
            }
        }
        
        internal static string Dialog_CloseTitle {
            get {
                return ResourceManager.GetString("Dialog_CloseTitle", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string File_Extensions {
            get {
                return ResourceManager.GetString("File_Extensions", resourceCulture);
            }
        }
        
        internal static string Flowrate {
            get {
                return ResourceManager.GetString("Flowrate", resourceCulture);
            }
        }
        
        internal static string FMeter_Dispo {
            get {
                return ResourceManager.GetString("FMeter_Dispo", resourceCulture);
            }
        }
        
        internal static string FMeter_Normal {
            get {
                return ResourceManager.GetString("FMeter_Normal", resourceCulture);
            }
        }
        
        internal static string FMeter_Simple {
            get {
                return ResourceManager.GetString("FMeter_Simple", resourceCulture);
            }
        }
        
        internal static string Ope_CCW {
            get {
                return ResourceManager.GetString("Ope_CCW", resourceCulture);
            }
        }
        
        internal static string Ope_CoverHold {
            get {
                return ResourceManager.GetString("Ope_CoverHold", resourceCulture);
            }
        }
        
        internal static string Ope_CoverRelease {
            get {
                return ResourceManager.GetString("Ope_CoverRelease", resourceCulture);
            }
        }
        
        internal static string Ope_CW {
            get {
                return ResourceManager.GetString("Ope_CW", resourceCulture);
            }
        }
        
        internal static string Ope_Flowrate {
            get {
                return ResourceManager.GetString("Ope_Flowrate", resourceCulture);
            }
        }
        
        internal static string Ope_Mode {
            get {
                return ResourceManager.GetString("Ope_Mode", resourceCulture);
            }
        }
        
        internal static string Ope_Start {
            get {
                return ResourceManager.GetString("Ope_Start", resourceCulture);
            }
        }
        
        internal static string Ope_Stop {
            get {
                return ResourceManager.GetString("Ope_Stop", resourceCulture);
            }
        }
        
        internal static string Ope_Tooltip {
            get {
                return ResourceManager.GetString("Ope_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ope_TubeRelease {
            get {
                return ResourceManager.GetString("Ope_TubeRelease", resourceCulture);
            }
        }
        
        internal static string Ope_Wait {
            get {
                return ResourceManager.GetString("Ope_Wait", resourceCulture);
            }
        }
        
        internal static string Pressure {
            get {
                return ResourceManager.GetString("Pressure", resourceCulture);
            }
        }
        
        internal static string Pressure_Control {
            get {
                return ResourceManager.GetString("Pressure_Control", resourceCulture);
            }
        }
        
        internal static string Pressure_Monitor {
            get {
                return ResourceManager.GetString("Pressure_Monitor", resourceCulture);
            }
        }
        
        internal static string PSensor_Dispo {
            get {
                return ResourceManager.GetString("PSensor_Dispo", resourceCulture);
            }
        }
        
        internal static string PSensor_FWDispo {
            get {
                return ResourceManager.GetString("PSensor_FWDispo", resourceCulture);
            }
        }
        
        internal static string PSensor_Normal {
            get {
                return ResourceManager.GetString("PSensor_Normal", resourceCulture);
            }
        }
        
        internal static string PSensor_Simple {
            get {
                return ResourceManager.GetString("PSensor_Simple", resourceCulture);
            }
        }
        
        internal static string Scenario_CountOver {
            get {
                return ResourceManager.GetString("Scenario_CountOver", resourceCulture);
            }
        }
        
        internal static string Scenario_NewQuestion {
            get {
                return ResourceManager.GetString("Scenario_NewQuestion", resourceCulture);
            }
        }
        
        internal static string Scenario_NewTitle {
            get {
                return ResourceManager.GetString("Scenario_NewTitle", resourceCulture);
            }
        }
        
        internal static string State_CoverReleasedError {
            get {
                return ResourceManager.GetString("State_CoverReleasedError", resourceCulture);
            }
        }
        
        internal static string State_DeteriorationCount {
            get {
                return ResourceManager.GetString("State_DeteriorationCount", resourceCulture);
            }
        }
        
        internal static string State_DeteriorationFlowrate {
            get {
                return ResourceManager.GetString("State_DeteriorationFlowrate", resourceCulture);
            }
        }
        
        internal static string State_Disconnected {
            get {
                return ResourceManager.GetString("State_Disconnected", resourceCulture);
            }
        }
        
        internal static string State_FixedValueRunning {
            get {
                return ResourceManager.GetString("State_FixedValueRunning", resourceCulture);
            }
        }
        
        internal static string State_FlowmeterUnconnected {
            get {
                return ResourceManager.GetString("State_FlowmeterUnconnected", resourceCulture);
            }
        }
        
        internal static string State_FlowTune {
            get {
                return ResourceManager.GetString("State_FlowTune", resourceCulture);
            }
        }
        
        internal static string State_InitFailed {
            get {
                return ResourceManager.GetString("State_InitFailed", resourceCulture);
            }
        }
        
        internal static string State_Initializing {
            get {
                return ResourceManager.GetString("State_Initializing", resourceCulture);
            }
        }
        
        internal static string State_LoseSteps {
            get {
                return ResourceManager.GetString("State_LoseSteps", resourceCulture);
            }
        }
        
        internal static string State_NotPassingWater {
            get {
                return ResourceManager.GetString("State_NotPassingWater", resourceCulture);
            }
        }
        
        internal static string State_PressTune {
            get {
                return ResourceManager.GetString("State_PressTune", resourceCulture);
            }
        }
        
        internal static string State_PressureOver {
            get {
                return ResourceManager.GetString("State_PressureOver", resourceCulture);
            }
        }
        
        internal static string State_Reverse {
            get {
                return ResourceManager.GetString("State_Reverse", resourceCulture);
            }
        }
        
        internal static string State_Running {
            get {
                return ResourceManager.GetString("State_Running", resourceCulture);
            }
        }
        
        internal static string State_SensorDisconnedted {
            get {
                return ResourceManager.GetString("State_SensorDisconnedted", resourceCulture);
            }
        }
        
        internal static string State_SensorSetupWaiting {
            get {
                return ResourceManager.GetString("State_SensorSetupWaiting", resourceCulture);
            }
        }
        
        internal static string State_ShapeTune {
            get {
                return ResourceManager.GetString("State_ShapeTune", resourceCulture);
            }
        }
        
        internal static string State_Stopped {
            get {
                return ResourceManager.GetString("State_Stopped", resourceCulture);
            }
        }
        
        internal static string State_Stopping {
            get {
                return ResourceManager.GetString("State_Stopping", resourceCulture);
            }
        }
        
        internal static string State_TubeReleasing {
            get {
                return ResourceManager.GetString("State_TubeReleasing", resourceCulture);
            }
        }
        
        internal static string State_Tuning {
            get {
                return ResourceManager.GetString("State_Tuning", resourceCulture);
            }
        }
        
        internal static string State_ZeroAdjusting {
            get {
                return ResourceManager.GetString("State_ZeroAdjusting", resourceCulture);
            }
        }
        
        internal static string State_ZeroWaiting {
            get {
                return ResourceManager.GetString("State_ZeroWaiting", resourceCulture);
            }
        }
        
        internal static string TargetFlowrate {
            get {
                return ResourceManager.GetString("TargetFlowrate", resourceCulture);
            }
        }
        
        internal static string Title_Connected {
            get {
                return ResourceManager.GetString("Title_Connected", resourceCulture);
            }
        }
        
        internal static string Title_Disconnected {
            get {
                return ResourceManager.GetString("Title_Disconnected", resourceCulture);
            }
        }
        
        internal static string Warning_FlushMode {
            get {
                return ResourceManager.GetString("Warning_FlushMode", resourceCulture);
            }
        }
        
        internal static string Warning_FMeterNotAttached {
            get {
                return ResourceManager.GetString("Warning_FMeterNotAttached", resourceCulture);
            }
        }
        
        internal static string Warning_PSensorNotAttached {
            get {
                return ResourceManager.GetString("Warning_PSensorNotAttached", resourceCulture);
            }
        }
        
        internal static string Write_Mode {
            get {
                return ResourceManager.GetString("Write_Mode", resourceCulture);
            }
        }
        
        internal static string Zero_AirOpen {
            get {
                return ResourceManager.GetString("Zero_AirOpen", resourceCulture);
            }
        }
        
        internal static string Zero_AirOpenOK {
            get {
                return ResourceManager.GetString("Zero_AirOpenOK", resourceCulture);
            }
        }
        
        internal static string Zero_Finished {
            get {
                return ResourceManager.GetString("Zero_Finished", resourceCulture);
            }
        }
        
        internal static string Zero_PleaseWait {
            get {
                return ResourceManager.GetString("Zero_PleaseWait", resourceCulture);
            }
        }
        
        internal static string Zero_Running {
            get {
                return ResourceManager.GetString("Zero_Running", resourceCulture);
            }
        }
        
        internal static string Zero_StartQuestion {
            get {
                return ResourceManager.GetString("Zero_StartQuestion", resourceCulture);
            }
        }
        
        internal static string Zero_Wait {
            get {
                return ResourceManager.GetString("Zero_Wait", resourceCulture);
            }
        }
    }
}
