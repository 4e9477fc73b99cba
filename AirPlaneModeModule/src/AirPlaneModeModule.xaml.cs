namespace LG_Control_Center.AirPlaneModeModule
{
    using System;
    using System.Windows.Media;

    /// <summary>
    /// The airplane mode module: a title, a text and an on/off toggle whose clicks are raised as
    /// TogleChanged.
    /// </summary>
    public partial class AirPlaneModeModule : System.Windows.Controls.UserControl
    {
        public EventHandler TogleChanged;
        public int nModuleGUIType = 1;

        public AirPlaneModeModule()
        {
            this.InitializeComponent();
            this.Toggle1.ToggleValueChanged += OnToggleChaned;
            this.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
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
