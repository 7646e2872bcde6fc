/*
 * Device-model section of the config. Setting Model also installs the matching FWModelConfigBase
 * subclass, which decides which UI parts are visible. FWModelConfig is left out of the XML and is
 * rebuilt from Model whenever XmlSerializer sets Model on load.
 */
using FWOperator.Common;
using FWOperator.Config.FWModels;

namespace FWOperator.Config
{
    /// <summary>
    /// デバイス情報
    /// </summary>
    public class FWConfig
    {
        private FWModel model;
        public FWModel Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
                switch (this.model)
                {
                    case FWModel.FW_L:
                        FWModelConfig = new FW_L();
                        break;
                    case FWModel.FW_LD:
                        FWModelConfig = new FW_LD();
                        break;
                    case FWModel.FW_S:
                        FWModelConfig = new FW_S();
                        break;

                    case FWModel.FW2_L:
                        FWModelConfig = new FW2_L();
                        break;
                    case FWModel.FW2_LD:
                        FWModelConfig = new FW2_LD();
                        break;
                    case FWModel.FW2_S:
                        FWModelConfig = new FW2_S();
                        break;
                    case FWModel.FW3_LS:
                        FWModelConfig = new FW3_LS();
                        break;

                    // Any value not listed, such as a cast integer, gets FW2_LD visibility while
                    // model keeps the raw value.
                    default:
                        FWModelConfig = new FW2_LD();
                        break;
                }
            }
        }

        /// <summary>
        /// This field is public, so assigning it directly bypasses Model and lets the two disagree.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public FWModelConfigBase FWModelConfig;

        public FWConfig()
        {
            // Going through the property means FWModelConfig is never null after construction.
            this.Model = FWModel.FW2_LD;
        }
    }
}
