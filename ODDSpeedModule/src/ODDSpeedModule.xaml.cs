namespace LG_Control_Center.ODDSpeedModule
{
    using System;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// The ODD speed module: a title, a text and an on/off toggle whose clicks are raised as
    /// TogleChanged. When the host could not set the drive speed it calls SetShowErrorMessage,
    /// and the error text stays until the next click.
    /// </summary>
    public partial class ODDSpeedModule : System.Windows.Controls.UserControl
    {
        public EventHandler TogleChanged;
        public int nModuleGUIType = 1;

        public ODDSpeedModule()
        {
            this.InitializeComponent();
            this.Toggle1.ToggleValueChanged += OnToggleChaned;
            this.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnToggleChaned(object sender, EventArgs e)
        {
            this.ErrorContent.Visibility = Visibility.Collapsed;
            if (this.TogleChanged != null)
            {
                this.TogleChanged(this, e);
            }
        }

        public void SetShowErrorMessage()
        {
            this.ErrorContent.Visibility = Visibility.Visible;
        }

        public string ErrorContentText
        {
            get { return this.ErrorContent.Text; }
            set { this.ErrorContent.Text = value; }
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
