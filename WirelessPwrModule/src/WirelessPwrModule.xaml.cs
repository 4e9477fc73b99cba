namespace LG_Control_Center.WirelessPwrModule
{
    using System;
    using System.Windows.Media;

    /// <summary>
    /// The wireless power module: a title, a text and an on/off toggle whose clicks are raised as
    /// TogleChanged. The host switches the radio on a background thread, so a click also dims the
    /// toggle and takes no further clicks until the host calls SetToggleUndimed.
    /// </summary>
    public partial class WirelessPwrModule : System.Windows.Controls.UserControl
    {
        public EventHandler TogleChanged;
        public int nModuleGUIType = 1;

        public WirelessPwrModule()
        {
            this.InitializeComponent();
            this.Toggle1.ToggleValueChanged += OnToggleChaned;
            this.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnToggleChaned(object sender, EventArgs e)
        {
            this.Toggle1.IsEnabled = false;
            this.Toggle1.Opacity = 0.4;
            if (this.TogleChanged != null)
            {
                this.TogleChanged(this, e);
            }
        }

        public void SetToggleUndimed()
        {
            this.Toggle1.IsEnabled = true;
            this.Toggle1.Opacity = 1;
        }

        public string TitleText
        {
            get { return this.Title.Text; }
            set { this.Title.Text = value; }
        }

        public string ContentText
        {
            get { return this.Content1.Text; }
            set { this.Content1.Text = value; }
        }

        /// <summary>
        /// 1 is on, 0 off; the cast truncates toward zero.
        /// </summary>
        public double ToggleValue
        {
            get { return this.Toggle1.ToggleValue; }
            set { this.Toggle1.ToggleValue = (int)value; }
        }
    }
}
