namespace LG_Control_Center.firewallModule
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// The firewall module: a title, a text and an on/off toggle whose changes are raised as
    /// TogleChanged, and an advanced-settings link that opens the firewall page of the control
    /// panel (control.exe with strControlPanelFirewall as its argument).
    /// </summary>
    public partial class firewallModule : System.Windows.Controls.UserControl
    {
        public EventHandler TogleChanged;

        /// <summary>
        /// The control panel item the advanced-settings link opens, e.g. "/name
        /// Microsoft.WindowsFirewall".
        /// </summary>
        public string strControlPanelFirewall;

        public firewallModule()
        {
            this.InitializeComponent();
            // Toggle1 exists only after InitializeComponent, so the subscription must come after
            // it.
            this.Toggle1.ToggleValueChanged += OnToggleChaned;

            this.Title.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.AdvancedSetting.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnToggleChaned(object sender, EventArgs e)
        {
            if (this.TogleChanged != null)
            {
                this.TogleChanged(this, e);
            }
        }

        public string TitleText
        {
            get
            {
                return this.Title.Text;
            }
            set
            {
                this.Title.Text = value;
            }
        }

        public string ContentText
        {
            get
            {
                return this.Content1.Text;
            }
            set
            {
                this.Content1.Text = value;
            }
        }

        public string AdvancedSettingText
        {
            get
            {
                return this.AdvancedSetting.Text;
            }
            set
            {
                this.AdvancedSetting.Text = value;
            }
        }

        public double ToggleValue
        {
            get
            {
                return this.Toggle1.ToggleValue;
            }
            set
            {
                this.Toggle1.ToggleValue = (int)value;
            }
        }

        public int nModuleGUIType = 1;

        /// <summary>
        /// Hovering underlines the link and shows the hand cursor; pressing darkens it until the
        /// release opens the control panel.
        /// </summary>
        private void AdvancedSetting_MouseEnter(object sender, MouseEventArgs e)
        {
            this.AdvancedSetting.TextDecorations = TextDecorations.Underline;
            this.Cursor = Cursors.Hand;
        }

        private void AdvancedSetting_MouseLeave(object sender, MouseEventArgs e)
        {
            this.AdvancedSetting.TextDecorations = null;
            this.AdvancedSetting.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)42, (byte)111, (byte)196));
            this.Cursor = Cursors.Arrow;
        }

        private void AdvancedSetting_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.AdvancedSetting.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)40, (byte)39, (byte)42));
        }

        private void AdvancedSetting_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.AdvancedSetting.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)42, (byte)111, (byte)196));
            Process.Start("control.exe", this.strControlPanelFirewall);
        }
    }
}
