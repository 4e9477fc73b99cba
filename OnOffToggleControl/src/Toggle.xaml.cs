/*
 * A two-state switch: a click on the grid flips the stored value between 0 and 1, redraws it and
 * then raises ToggleValueChanged. The value and the three accessibility strings are shared state
 * that SetToggleLook reads, so each of their setters redraws at once and the images and help text
 * always match the latest values.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace OnOffToggleControl
{
    /// <summary>
    /// A two-state switch. 1 is on, any other value is shown as off.
    /// </summary>
    public partial class Toggle : UserControl
    {
        public event EventHandler ToggleValueChanged;

        /// <summary>
        /// Any int is stored as given, but only 1 counts as on, so 2 is drawn as off and a click
        /// then turns it into 1.
        /// </summary>
        private int nToggleValue = 0;
        /// <summary>
        /// These strings are joined into the help text: a state "Now " with on text "on" gives "Now
        /// on".
        /// </summary>
        private string strCurrentState = "";
        private string strTextOn = "";
        private string strTextOff = "";

        public Toggle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A value set from code is only shown; ToggleValueChanged is raised for clicks alone.
        /// </summary>
        public int ToggleValue
        {
            get { return nToggleValue; }
            set
            {
                nToggleValue = value;
                SetToggleLook();
            }
        }

        public string AccessibilityToggleContentText
        {
            get { return AutomationProperties.GetName(this); }
            set { AutomationProperties.SetName(this, value); }
        }

        public string AccessibilityToggleStateCurrentState
        {
            set { strCurrentState = value; SetToggleLook(); }
        }

        public string AccessibilityToggleStateTextOn
        {
            set { strTextOn = value; SetToggleLook(); }
        }

        public string AccessibilityToggleStateTextOff
        {
            set { strTextOff = value; SetToggleLook(); }
        }

        /// <summary>
        /// The button sits right on the on background and left on the off background. The help
        /// text tells the current state.
        /// </summary>
        private void SetToggleLook()
        {
            if (1 == nToggleValue)
            {
                // A siteoforigin URI loads the image from a Resources folder at the application's
                // site of origin, not from resources built into the assembly.
                ToggleBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_toggle_on_bg.png"));
                ToggleButtonImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_toggle_on_btn.png"));
                ToggleButtonImage.HorizontalAlignment = HorizontalAlignment.Right;
                AutomationProperties.SetHelpText(this, strCurrentState + strTextOn);
            }
            else
            {
                ToggleBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_toggle_off_bg.png"));
                ToggleButtonImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_toggle_off_btn.png"));
                ToggleButtonImage.HorizontalAlignment = HorizontalAlignment.Left;
                AutomationProperties.SetHelpText(this, strCurrentState + strTextOff);
            }
        }

        private void ToggleGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Setting through the property redraws before the event fires, so a listener reading
            // ToggleValue sees the new value, such as 1 after a click on 0.
            ToggleValue = (1 == nToggleValue) ? 0 : 1;

            if (ToggleValueChanged != null)
            {
                // The mouse event arguments are passed on unchanged.
                ToggleValueChanged(this, e);
            }
        }
    }
}
