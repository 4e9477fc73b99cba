/*
 * Wraps a title, a text and a toggle in one control: the host sets the texts and the toggle value
 * through properties. Each toggle change is passed on as TogleChanged with this control, not the
 * toggle, as sender, so one handler can serve several modules.
 */
namespace LG_Control_Center.BatteryLifeModule
{
    using System;
    using System.Windows.Media;

    /// <summary>
    /// The battery life module: a title, a text and an on/off toggle whose changes are raised as
    /// TogleChanged.
    /// </summary>
    public partial class BatteryLifeModule : System.Windows.Controls.UserControl
    {
        public EventHandler TogleChanged;

        public BatteryLifeModule()
        {
            this.InitializeComponent();
            // Toggle1 exists only after InitializeComponent, so the subscription must come after
            // it.
            this.Toggle1.ToggleValueChanged += OnToggleChaned;

            // Both text blocks use the font found in the resources folder under the application's
            // pack URI.
            this.Title.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnToggleChaned(object sender, EventArgs e)
        {
            // With no subscriber, the change is dropped.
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

        public double ToggleValue
        {
            get
            {
                return this.Toggle1.ToggleValue;
            }
            set
            {
                // The cast truncates toward zero, so 0.9 sets 0 and 1.5 sets 1, because the toggle
                // takes only whole values.
                this.Toggle1.ToggleValue = (int)value;
            }
        }

        public int nModuleGUIType = 1;
    }
}
