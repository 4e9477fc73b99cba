using System.Windows;
using System.Windows.Controls;

using LGDeviceCtrlLib;
using FirewallControlModule;
using UACControlModule;

namespace LG_Control_Center
{
    /// <summary>
    /// WinSecurityCategory.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WinSecurityCategory : UserControl
    {
        public WinSecurityCategory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 모듈 업데이트를 수행한다.
        /// </summary>
        public new int Update()
        {
            // Update and Destroy return RESULT_FAIL or RESULT_SUCCESS, so a caller can test the
            // value without reading ret.
            int ret;

            // A panel that is missing is skipped rather than treated as a failure, so a category
            // with neither panel still reports success.
            if (null != FirewallControlGUI)
            {
                // The first failure returns at once, so a failed firewall update leaves the
                // account-control panel without an update on this pass.
                if ((ret = FirewallControlGUI.Update()) == Definition.RESULT_FAIL)
                    return Definition.RESULT_FAIL;
            }

            if (null != UACControlGUI)
            {
                if ((ret = UACControlGUI.Update()) == Definition.RESULT_FAIL)
                    return Definition.RESULT_FAIL;
            }

            return Definition.RESULT_SUCCESS;
        }

        /// <summary>
        /// 모듈 종료시 수행할 기능을 가진다.
        /// </summary>
        public new int Destroy()
        {
            // The account-control panel must be shut down before the firewall panel; do not
            // reorder these two blocks.
            int ret;

            /* '반드시(UAC, FIREWALL) 종료시 이 순서를 지킬 것!!' */
            if (null != UACControlGUI)
            {
                if ((ret = UACControlGUI.Destroy()) == Definition.RESULT_FAIL)       // Category에 GUI를 가져 다가 종료시킴
                    return Definition.RESULT_FAIL;
            }

            // If the account-control shutdown fails, this step never runs and the firewall panel
            // is left as it was.
            if (null != FirewallControlGUI)
            {
                if ((ret = FirewallControlGUI.Destroy()) == Definition.RESULT_FAIL)   // Category에 GUI를 가져 다가 종료시킴
                    return Definition.RESULT_FAIL;
            }

            return Definition.RESULT_SUCCESS;
        }
    }
}
