/*
 * Pairs a title, a content text and a toggle, exposing each through pass-through properties.
 * Toggle changes are re-raised as TogleChanged with this control as sender. SetAccessibilityText
 * reads the current texts and localized strings, so callers set TitleText, ContentText and
 * m_ResourceManager before calling it.
 */
namespace LG_Control_Center.USBChargeModule
{
    using System;
    using System.Resources;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for USBChargeModule.xaml
    /// </summary>
    public partial class USBChargeModule : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Must be assigned before SetAccessibilityText runs, since that method dereferences it.
        /// </summary>
        public ResourceManager m_ResourceManager;
        public EventHandler TogleChanged;

        public USBChargeModule()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, because Toggle1 exists only once the XAML is
            // loaded.
            this.Toggle1.ToggleValueChanged += OnToggleChaned;

            // Both text blocks load the same font embedded in the application's resources folder
            // through a pack URI.
            this.Title.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO Smart UI Regular");
            this.Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO Smart UI Regular");
        }

        private void OnToggleChaned(object sender, EventArgs e)
        {
            if (this.TogleChanged != null)
            {
                // The inner event args pass through unchanged, but the sender becomes this control
                // rather than Toggle1.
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

        public void SetAccessibilityText()
        {
            // The label is the title, the localized toggle label and then the content text, joined
            // without separators.
            Toggle1.AccessibilityToggleContentText = Title.Text + m_ResourceManager.GetString("ACCESSIBILITY_TOGGLEBUTTON");
            Toggle1.AccessibilityToggleContentText += Content1.Text;
            Toggle1.AccessibilityToggleStateCurrentState = m_ResourceManager.GetString("ACCESSIBILITY_CURRENTSTATE"); 
            Toggle1.AccessibilityToggleStateTextOn = m_ResourceManager.GetString("ACCESSIBILITY_ON");
            Toggle1.AccessibilityToggleStateTextOff = m_ResourceManager.GetString("ACCESSIBILITY_OFF");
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
                // The cast truncates toward zero, so 1.9 becomes 1 and -0.5 becomes 0.
                this.Toggle1.ToggleValue = (int)value;
            }
        }

        /// <summary>
        /// Two entries, both -1 until a caller sets them.
        /// </summary>
        public int[] ModuleLocaion = { -1, -1 };

        public int nModuleGUIType = 1;
    }
}
