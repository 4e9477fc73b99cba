/*
 * Builds a WPF control that shows a title, a bounded slider with a numeric readout, three dot
 * images and an Apply button drawn from image files. Changes to slider1 always refresh the
 * readout, but they reach the SliderChanged listener only while a left-button press on the slider
 * is in progress. Callers set values from code through SliderValue1, which is ignored during such
 * a press. The Apply button swaps its background image on enter, press, release and leave and
 * raises ApplyButtonClicked on release. SetApplyButtonDimmed turns all of that off until
 * SetApplyButtonActive is called.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace LG_Control_Center.ColorTempSettingModule
{
    public partial class ColorTempSettingModule : UserControl
    {
        public int[] ModuleLocaion = new int[2] { -1, -1 };

        /// <summary>
        /// SliderChanged is raised only from OnSliderChanged, and ApplyButtonClicked only from a
        /// left-button release on the Apply button while it is not dimmed.
        /// </summary>
        public EventHandler SliderChanged;
        public EventHandler ApplyButtonClicked;

        public int nModuleGUIType = 1;

        public string strMuteTextOn = null;
        public string strMuteTextOff = null;
        public bool IsMouseOverOnSlider = false;
        public bool IsMouseOverOnToggle = false;
        /// <summary>
        /// Set by a left press on slider1 and cleared by a left release on slider1 or by the
        /// pointer leaving Toggle1. It gates both SliderChanged forwarding and the SliderValue1
        /// setter.
        /// </summary>
        public bool IsVolmeSliderDown = false;

        /// <summary>
        /// While true, the four Apply button mouse handlers do nothing, so the dim image stays and
        /// no click is raised.
        /// </summary>
        private bool IsApplyButtonDimmed = false;
        
        public ColorTempSettingModule()
        {
            InitializeComponent();

            slider1.SliderValueChanged += new EventHandler(OnSliderChanged);
            // The default range runs from 46 to 54, a span of 8. Callers can replace it through
            // SliderMin1 and SliderMax1.
            slider1.MaximumValue = 54;
            slider1.MinimumValue = 46;            


			// Each label loads its font from the application's own resources through the pack URI
			// base.
			ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			SliderTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			SliderValueText1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			MuteText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			ApplyBtnText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");

            // siteoforigin URIs read the images from files next to the application at run time.
            // The dots start in the focused look, the same one SetSliderActive sets.
            SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
            SoundMiddleDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
            SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));

        }

        private void OnSliderChanged(object sender, System.EventArgs e)
        {
            // The readout is refreshed on every change, whether or not the event is passed on.
            SliderValueText1.Text = slider1.SliderValue.ToString();

            // A change made while no left-button press is flagged only updates the readout, so the
            // listener hears about user drags and not other changes.
            if (((SliderChanged != null) && (IsVolmeSliderDown)))
            {
                SliderChanged(this, e);
            }
        }


        public String TitleText
        { 
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string SoundMinText
        {
            get { return SliderColorTempMinText.Text; }
            set { SliderColorTempMinText.Text = value; }
        }

        public string SoundMaxText
        {
            get { return SliderColorTempMaxText.Text; }
            set { SliderColorTempMaxText.Text = value; }
        }

        public String SliderTitleText1
        {
            get { return SliderTitle1.Text; }
            set { SliderTitle1.Text = value; }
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

        public int SliderValue1
        {
            get { return slider1.SliderValue; }

            // Writes from code are dropped while the user holds the slider, so an outside update
            // cannot yank the thumb mid-drag. The getter still returns the slider's live value.
            // The readout is set here as well as in OnSliderChanged.
            set
            {
                if (!IsVolmeSliderDown)
                {
                    slider1.SliderValue = value;
                    SliderValueText1.Text = value.ToString();
                }
             }
        }

        public String SliderTitleText2
        {
            get { return MuteText.Text; }
            set { MuteText.Text = value; }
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
            // Leaving Toggle1 also ends the drag state, which covers a release that slider1 never
            // received.
            IsVolmeSliderDown = false;
        }

        /// <summary>
        /// A left-button press counts as the start of a drag. Only a left-button release ends it.
        /// </summary>
        private void slider1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                IsVolmeSliderDown = true;
            }
        }

        /// <summary>
        /// Only a left release is wired here, which matches the left-only check on press.
        /// </summary>
        private void slider1_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IsVolmeSliderDown = false;
        }

        public String ApplyButtonText
        {
            get { return ApplyBtnText.Text; }
            set { ApplyBtnText.Text = value; }
        }

        private void ApplyButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!IsApplyButtonDimmed)
            {
                // On release the pointer is still over the button, so the rollover image is shown
                // again before the click is raised.
                ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_rollover_l.png"));

                if (ApplyButtonClicked != null)
                {
                    ApplyButtonClicked(this, e);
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
        /// Changes only the thumb and dot images. The drag flag, the value and the readout are left
        /// as they are.
        /// </summary>
        public void SetSliderDimmed()
        {
            slider1.SetSliderDimmedCenterThumb();

            SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
            SoundMiddleDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
            SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_normal.png"));
        }

        public void SetSliderActive()
        {
            slider1.SetSliderActive();

            SoundMinDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
            SoundMiddleDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
            SoundMaxDot.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_dot_focuse.png"));
        }

        public void SetApplyButtonDimmed()
        {
            // The flag is set before the image is changed so that later enter, leave or press
            // handlers skip and do not overwrite the dim image. The text turns light grey (214,
            // 214, 214).
            IsApplyButtonDimmed = true;

            ApplyBtnBackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/btn_default_dim_l.png"));
            ApplyBtnText.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)214, (byte)214, (byte)214));
        }

        /// <summary>
        /// Clears the flag and darkens the text to (40, 39, 42). The dim background stays until the
        /// next mouse enter, leave, press or release on the button swaps it.
        /// </summary>
        public void SetApplyButtonActive()
        {
            IsApplyButtonDimmed = false;

            ApplyBtnText.Foreground = new SolidColorBrush(Color.FromArgb(255, (byte)40, (byte)39, (byte)42));
        }
    }
}
