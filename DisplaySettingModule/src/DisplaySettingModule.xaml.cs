/*
 * The display module, two rows tall: a brightness slider with its min/max labels, the auto
 * brightness toggle and the ALS control toggle (shown only with an ambient light sensor), a
 * resolution slider whose positions are the host's display modes with an Apply button, and a link
 * to the display control panel. Brightness moves made by the user are raised as SliderChanged1, the
 * toggles as TogleChanged and Togle2Changed, and Apply as DisplayResolutionChanged; the host then
 * reads SliderValue1, ToggleValue1, Toggle2Value or aDisplayIndex[SliderValue2].
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.DisplaySettingModule
{
    public partial class DisplaySettingModule : UserControl
    {
        // Two rows tall and one column wide: GUITYPE_2_1 in 014's Definition.
        public int nModuleGUIType = 3;
        public EventHandler SliderChanged1;
        public EventHandler TogleChanged;
        public EventHandler Togle2Changed;
        public EventHandler DisplayResolutionChanged;

        /// <summary>
        /// The display mode of each resolution slider position, as SetDisplayMode received it.
        /// </summary>
        public int[] aDisplayIndex;

        /// <summary>
        /// The argument the advanced-settings link passes to control.exe.
        /// </summary>
        public string strControlPanelTitle;

        private string[] aDisplayList = new string[0];
        private int nCurrentDisplayMode = -1;
        private bool IsBrightnessSliderDown = false;
        private bool IsApplyButtonDimmed = false;

        public DisplaySettingModule(bool bSupportALS)
        {
            InitializeComponent();
            slider1.SliderValueChanged += new EventHandler(OnSlider1Changed);
            slider2.SliderValueChanged += new EventHandler(OnSlider2Changed);
            Toggle1.ToggleValueChanged += new EventHandler(OnToggle1Changed);
            Toggle2.ToggleValueChanged += new EventHandler(OnToggle2Changed);

            // Without the ambient light sensor neither auto brightness toggle is shown.
            if (!bSupportALS)
            {
                AutoBrightnessGrid.Visibility = Visibility.Collapsed;
            }
            SetApplyButtonDimmed(true);
            this.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnSlider1Changed(object sender, EventArgs e)
        {
            SliderValueText1.Text = slider1.SliderValue.ToString();
            // Only moves made while the user holds the slider reach the host; values set through
            // SliderValue1 are not echoed back.
            if (SliderChanged1 != null && IsBrightnessSliderDown)
            {
                SliderChanged1(this, e);
            }
        }

        /// <summary>
        /// The resolution slider shows the mode string of its position, and Apply is offered only
        /// for a mode other than the one in use.
        /// </summary>
        private void OnSlider2Changed(object sender, EventArgs e)
        {
            int nIndex = slider2.SliderValue;
            SliderValueText2.Text = (0 <= nIndex && nIndex < aDisplayList.Length) ? aDisplayList[nIndex] : "";
            SetApplyButtonDimmed(nIndex == nCurrentDisplayMode);
        }

        private void OnToggle1Changed(object sender, EventArgs e)
        {
            // The ALS control toggle applies only while auto brightness is on.
            AutoBrightnessCtrlGrid.Visibility = (1 == Toggle1.ToggleValue) ? Visibility.Visible : Visibility.Collapsed;
            if (TogleChanged != null)
            {
                TogleChanged(this, e);
            }
        }

        private void OnToggle2Changed(object sender, EventArgs e)
        {
            if (Togle2Changed != null)
            {
                Togle2Changed(this, e);
            }
        }

        public void SetALSControlToggleVisible()
        {
            AutoBrightnessCtrlGrid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Fills the resolution slider: positions 0 to nLastIndex show aModeList's strings,
        /// aModeIndex gives each position's display mode, and the slider moves to nCurrentMode, the
        /// position of the mode in use.
        /// </summary>
        public void SetDisplayMode(int[] aModeIndex, string[] aModeList, int nCurrentMode, int nLastIndex)
        {
            aDisplayIndex = aModeIndex;
            aDisplayList = aModeList;
            nCurrentDisplayMode = nCurrentMode;
            slider2.MinimumValue = 0;
            slider2.MaximumValue = nLastIndex;
            SliderValue2 = nCurrentMode;
        }

        public int SliderMax1
        {
            get { return slider1.MaximumValue; }
            set { slider1.MaximumValue = value; }
        }

        public int SliderMin1
        {
            get { return slider1.MinimumValue; }
            set { slider1.MinimumValue = value; }
        }

        /// <summary>
        /// Host writes are dropped while the user holds the slider. A negative value (-1: the
        /// brightness cannot be read) dims the slider with its thumb centred and shows the
        /// not-supported text instead of the value.
        /// </summary>
        public int SliderValue1
        {
            get { return slider1.SliderValue; }
            set
            {
                if (!IsBrightnessSliderDown)
                {
                    slider1.SliderValue = value;
                    if (value < 0)
                    {
                        slider1.SetSliderDimmedCenterThumb();
                        SliderDimmed.Visibility = Visibility.Visible;
                        SliderValueText1.Text = "";
                    }
                    else
                    {
                        slider1.SetSliderActive();
                        SliderDimmed.Visibility = Visibility.Collapsed;
                        SliderValueText1.Text = value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// A negative value (-2 from the host: the resolution cannot be changed in this
        /// second-screen mode) dims the slider with its thumb centred and dims Apply.
        /// </summary>
        public int SliderValue2
        {
            get { return slider2.SliderValue; }
            set
            {
                if (value < 0)
                {
                    slider2.SetSliderDimmedCenterThumb();
                    SliderValueText2.Text = "";
                    SetApplyButtonDimmed(true);
                }
                else
                {
                    slider2.SetSliderActive();
                    slider2.SliderValue = value;
                    OnSlider2Changed(this, EventArgs.Empty);
                }
            }
        }

        public int ToggleValue1
        {
            get { return Toggle1.ToggleValue; }
            set
            {
                Toggle1.ToggleValue = value;
                AutoBrightnessCtrlGrid.Visibility = (1 == value) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public int Toggle2Value
        {
            get { return Toggle2.ToggleValue; }
            set { Toggle2.ToggleValue = value; }
        }

        public string TitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string SliderTitleText1
        {
            get { return SliderTitle1.Text; }
            set { SliderTitle1.Text = value; }
        }

        public string SliderTitleText2
        {
            get { return SliderTitle2.Text; }
            set { SliderTitle2.Text = value; }
        }

        public string ApplyButtonText
        {
            get { return ApplyBtnText.Text; }
            set { ApplyBtnText.Text = value; }
        }

        public string SliderDimmedText
        {
            get { return SliderDimmed.Text; }
            set { SliderDimmed.Text = value; }
        }

        public string AdvancedSettingText
        {
            get { return AdvancedSetting.Text; }
            set { AdvancedSetting.Text = value; }
        }

        public string MaxValueText
        {
            get { return SliderMaxText.Text; }
            set { SliderMaxText.Text = value; }
        }

        public string MinValueText
        {
            get { return SliderMinText.Text; }
            set { SliderMinText.Text = value; }
        }

        public string AutoBrightnessTitleText
        {
            get { return AutoBrightnessTitle.Text; }
            set { AutoBrightnessTitle.Text = value; }
        }

        public string AutoBrightnessCtrlText
        {
            get { return AutoBrightnessCtrl.Text; }
            set { AutoBrightnessCtrl.Text = value; }
        }

        private void slider1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IsBrightnessSliderDown = true;
        }

        private void slider1_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IsBrightnessSliderDown = false;
        }

        /// <summary>
        /// The flag stops the hover and press handlers from replacing the dimmed background.
        /// </summary>
        private void SetApplyButtonDimmed(bool bDimmed)
        {
            IsApplyButtonDimmed = bDimmed;
            ApplyBtnBackImage.Source = new BitmapImage(new Uri(bDimmed ? "pack://siteoforigin:,,,/Resources/btn_default_dim_l.png" : "pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
            ApplyBtnText.Foreground = bDimmed ? new SolidColorBrush(Color.FromArgb(255, (byte)214, (byte)214, (byte)214)) : new SolidColorBrush(Color.FromArgb(255, (byte)40, (byte)39, (byte)42));
        }

        /// <summary>
        /// The click is raised on release only, and only when the button is not dimmed.
        /// </summary>
        private void ApplyButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!IsApplyButtonDimmed)
            {
                ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_rollover_l.png"));
                if (DisplayResolutionChanged != null)
                {
                    DisplayResolutionChanged(this, e);
                }
            }
        }

        private void ApplyButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!IsApplyButtonDimmed)
            {
                ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_press_l.png"));
            }
        }

        private void ApplyButton_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsApplyButtonDimmed)
            {
                ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_rollover_l.png"));
            }
        }

        private void ApplyButton_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsApplyButtonDimmed)
            {
                ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_normal.png"));
            }
        }

        /// <summary>
        /// Hovering underlines the link and shows the hand cursor; pressing darkens it until the
        /// release opens the control panel.
        /// </summary>
        private void AdvancedSetting_MouseEnter(object sender, MouseEventArgs e)
        {
            AdvancedSetting.TextDecorations = TextDecorations.Underline;
            this.Cursor = Cursors.Hand;
        }

        private void AdvancedSetting_MouseLeave(object sender, MouseEventArgs e)
        {
            AdvancedSetting.TextDecorations = null;
            AdvancedSetting.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)42, (byte)111, (byte)196));
            this.Cursor = Cursors.Arrow;
        }

        private void AdvancedSetting_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AdvancedSetting.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)40, (byte)39, (byte)42));
        }

        private void AdvancedSetting_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AdvancedSetting.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)42, (byte)111, (byte)196));
            Process.Start("control.exe", strControlPanelTitle);
        }
    }
}
