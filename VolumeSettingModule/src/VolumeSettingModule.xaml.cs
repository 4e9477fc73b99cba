/*
 * A user control that pairs a 0–100 volume slider with an on/off toggle, a numeric readout and two
 * dot images, and passes the child controls' changes on through the SliderChanged and TogleChanged
 * handlers. A toggle value of 1 dims the slider and swaps both dots to the normal image, while 0
 * makes it active again with the focused image. The mouse handlers keep IsVolmeSliderDown up to
 * date. That flag decides both whether slider changes are forwarded and whether SliderValue1
 * accepts outside writes, so a value pushed in from outside cannot fight a user's drag.
 */
using System;

using OnOffToggleControl;
using SliderControl;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace LG_Control_Center.VolumeSettingModule
{
    public partial class VolumeSettingModule : System.Windows.Controls.UserControl
    {
        public int[] ModuleLocaion = new int[2] { -1, -1 };
        public int nModuleGUIType = 1;
        /// <summary>
        /// Raised from OnSliderChanged only while IsVolmeSliderDown is true, so changes written
        /// through SliderValue1, which happen only while the flag is false, are not forwarded.
        /// </summary>
        public EventHandler SliderChanged;
        /// <summary>
        /// Raised after each toggle change reported by Toggle1, once the slider look and dots have
        /// been updated.
        /// </summary>
        public EventHandler TogleChanged;
        public string strMuteTextOn;
        public string strMuteTextOff;
        public bool IsMouseOverOnSlider = false;
        public bool IsMouseOverOnToggle = false;
        /// <summary>
        /// Set by a left press on the slider, and cleared by a left release there or by the mouse
        /// leaving the toggle.
        /// </summary>
        public bool IsVolmeSliderDown = false;

        public VolumeSettingModule()
        {
            InitializeComponent();
            this.slider1.SliderValueChanged += OnSliderChanged;
            this.Toggle1.ToggleValueChanged += OnTogleChaned;
            // This is the default range; hosts can change it through SliderMin1 and SliderMax1.
            slider1.MaximumValue = 100;
            slider1.MinimumValue = 0;
            
            ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SliderTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SliderValueText1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            MuteText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");

            // siteoforigin URIs load these files from the application's launch location at run
            // time, not from the assembly; the focused image matches the slider's initial active
            // look.
            SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
            SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
        }

        private void OnTogleChaned(object sender, EventArgs e)
        {
            // Any value other than 1 takes the else branch and restores the active look, whereas
            // the ToggleValue1 setter does that only for 0.
            if(1 == Toggle1.ToggleValue)
            {
                slider1.SetSliderLookDimmed();
                SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
                SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
            }
            else
            {
                slider1.SetSliderActive();
                SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
                SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
            }
            if (TogleChanged != null)
            {
                TogleChanged(this, e);
            }
        }

        private void OnSliderChanged(object sender, EventArgs e)
        {
            // Moving the slider while the toggle is at 1 sets it back to 0 before the readout
            // updates.
            if(1 == Toggle1.ToggleValue)
            {
                Toggle1.ToggleValue = 0;
            }
            // The readout follows every change, including ones that are not forwarded.
            SliderValueText1.Text = slider1.SliderValue.ToString();
            // For example, a press makes the flag true, so a drag from 40 to 55 raises
            // SliderChanged on each change; a write of 70 through SliderValue1 happens only while
            // the flag is false, so it is not forwarded.
            if (SliderChanged != null && IsVolmeSliderDown)
            {
                SliderChanged(this, e);
            }
        }

        public string TitleText
        {
            get
            {
                return ElementTitle.Text;
            }
            set
            {
                ElementTitle.Text = value;
            }
        }
        public string SoundMinText
        {
            get
            {
                return SliderSoundMinText.Text;
            }
            set
            {
                SliderSoundMinText.Text = value;
            }
        }
        public string SoundMaxText
        {
            get
            {
                return SliderSoundMaxText.Text;
            }
            set
            {
                SliderSoundMaxText.Text = value;
            }
        }
        public string SliderTitleText1
        {
            get
            {
                return SliderTitle1.Text;
            }
            set
            {
                SliderTitle1.Text = value;
            }
        }
        public int SliderMax1
        {
            get
            {
                return this.slider1.MaximumValue;
            }
            set
            {
                this.slider1.MaximumValue = value;
            }
        }
        public int SliderMin1
        {
            get
            {
                return this.slider1.MinimumValue;
            }
            set
            {
                this.slider1.MinimumValue = value;
            }
        }
        public int SliderValue1
        {
            get
            {
                return this.slider1.SliderValue;
            }
            set
            {
                // Writes made during a drag are dropped, not queued, so the user's value stays
                // until release and the host must write again afterwards.
                if (IsVolmeSliderDown == false)
                {
                    this.slider1.SliderValue = value;
                    this.SliderValueText1.Text = value.ToString();
                }
            }
        }

        public int ToggleValue1
        {
            get
            {
                return Toggle1.ToggleValue;
            }
            set
            {
                // Values other than 0 and 1 are stored but leave the slider look and dots
                // unchanged; for example, 2 changes neither.
                Toggle1.ToggleValue = value;
                if (1 == value)
                {
                    this.slider1.SetSliderLookDimmed();
                    SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
                    SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
                }
                else
                {
                    if (0 == value)
                    {
                        this.slider1.SetSliderActive();
                        SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
                        SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes MuteText, not a second slider title.
        /// </summary>
        public string SliderTitleText2
        {
            get
            {
                return MuteText.Text;
            }
            set
            {
                MuteText.Text = value;
            }
        }

        private void slider1_IsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void slider1_MouseEnter(object sender, MouseEventArgs e)
        {
            IsMouseOverOnSlider = true;
        }

        private void slider1_MouseLeave(object sender, MouseEventArgs e)
        {
            IsMouseOverOnSlider = false;
        }

        private void Toggle1_MouseEnter(object sender, MouseEventArgs e)
        {
            IsMouseOverOnToggle = true;
        }

        private void Toggle1_MouseLeave(object sender, MouseEventArgs e)
        {
            IsMouseOverOnToggle = false;
            // Besides a left release on the slider, leaving the toggle is the other way the press
            // flag is cleared.
            IsVolmeSliderDown = false;
        }

        private void slider1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the left button sets the flag; right or middle presses leave it as it was.
            if (e.ChangedButton == MouseButton.Left)
            {
                IsVolmeSliderDown = true;
            }
        }

        private void slider1_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // After release, SliderValue1 accepts outside writes again and slider changes stop
            // being forwarded.
            IsVolmeSliderDown = false;
        }
    }
}
