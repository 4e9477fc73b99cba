/*
 * Drives the UAC module: a stepped slider from SliderMin to SliderMax, three text lines that
 * describe the UAC level the slider stands on, min/max labels under the slider and an Apply
 * button. The host fills strContent1/2/3 by level and calls SetContentText; moving the slider
 * shows the lines of the new level. Apply raises UACChanged, and the host reads the chosen level
 * from SliderValue1.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.UACModule
{
    public partial class UACModule : UserControl
    {
        public EventHandler UACChanged;

        public int nModuleGUIType = 1;

        /// <summary>
        /// The three text lines of each step, indexed by slider value 0 to 3.
        /// </summary>
        public string[] strContent1 = new string[4];
        public string[] strContent2 = new string[4];
        public string[] strContent3 = new string[4];

        public UACModule()
        {
            InitializeComponent();

            // The default range 0 to 3 matches the size of the text arrays.
            slider1.SliderValueChanged += new EventHandler(OnSliderChanged);
            slider1.MaximumValue = 3;
            slider1.MinimumValue = 0;

            ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SliderMinText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SliderMaxText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StepText1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StepText2.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StepText3.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ApplyBtnText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnSliderChanged(object sender, EventArgs e)
        {
            SetContentText();
        }

        /// <summary>
        /// Shows the three lines of the step the slider stands on.
        /// </summary>
        public void SetContentText()
        {
            // A value outside the steps (-1: a setting no step stands for) shows no text.
            int nStep = slider1.SliderValue;
            bool bStep = 0 <= nStep && nStep < strContent1.Length;
            StepText1.Text = bStep ? strContent1[nStep] : "";
            StepText2.Text = bStep ? strContent2[nStep] : "";
            StepText3.Text = bStep ? strContent3[nStep] : "";
        }

        public string TitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string ContentText
        {
            get { return Content1.Text; }
            set { Content1.Text = value; }
        }

        public int SliderMax
        {
            get { return slider1.MaximumValue; }
            set { slider1.MaximumValue = value; }
        }

        public int SliderMin
        {
            get { return slider1.MinimumValue; }
            set { slider1.MinimumValue = value; }
        }

        public int SliderValue1
        {
            get { return slider1.SliderValue; }
            set { slider1.SliderValue = value; }
        }

        public string MaximumText_Lable
        {
            get { return SliderMaxText.Text; }
            set { SliderMaxText.Text = value; }
        }

        public string MinimumText_Lable
        {
            get { return SliderMinText.Text; }
            set { SliderMinText.Text = value; }
        }

        public string ApplyButtonText
        {
            get { return ApplyBtnText.Text; }
            set { ApplyBtnText.Text = value; }
        }

        /// <summary>
        /// The click is raised on release; the rollover image comes back because the pointer is
        /// still over the button.
        /// </summary>
        private void ApplyButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_rollover_l.png"));

            if (UACChanged != null)
            {
                UACChanged(this, e);
            }
        }

        private void ApplyButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));
        }

        private void ApplyButton_MouseEnter(object sender, MouseEventArgs e)
        {
            ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_rollover_l.png"));
        }

        private void ApplyButton_MouseLeave(object sender, MouseEventArgs e)
        {
            ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
        }
    }
}
