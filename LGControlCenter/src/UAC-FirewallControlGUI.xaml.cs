using System.Windows;
using System.Windows.Controls;

using LGDeviceCtrlLib;


namespace LG_Control_Center
{
    /// <summary>
    /// UACFirewallControlGUI.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UACFirewallControlGUI : UserControl
    {
        /// <summary>
        /// Builds the combined account-control and firewall panel; all behaviour is defined by its
        /// XAML and the generated partial class.
        /// </summary>
        public UACFirewallControlGUI()
        {
            InitializeComponent();
        }
    }
}
