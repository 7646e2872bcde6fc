using System;
using System.Windows.Forms;
using NLog;

namespace FWOperator
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public MainForm()
        {
            InitializeComponent();
        }
    }
}
