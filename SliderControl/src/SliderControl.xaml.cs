using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace SliderControl
{
    /// <summary>
    /// A horizontal slider. The thumb snaps to the whole values from MinimumValue to
    /// MaximumValue; the filled bar runs from the left end to the thumb.
    /// </summary>
    public partial class SliderControl : UserControl
    {
        public event EventHandler SliderValueChanged;

        private int nSliderValue = 0;
        private int nMaximumValue = 100;
        private int nMinimumValue = 0;

        /// <summary>
        /// Set by SetSliderDimmedCenterThumb: the thumb stays in the centre and the mouse does not
        /// move it. SliderValue keeps its value and SetSliderActive shows it again.
        /// </summary>
        private bool IsThumbCentered = false;

        public SliderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting a new value moves the thumb and raises SliderValueChanged, as a drag does.
        /// </summary>
        public int SliderValue
        {
            get { return nSliderValue; }
            set
            {
                if (nSliderValue != value)
                {
                    nSliderValue = value;
                    SetThumbPosition();

                    if (SliderValueChanged != null)
                    {
                        SliderValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public int MaximumValue
        {
            get { return nMaximumValue; }
            set { nMaximumValue = value; SetThumbPosition(); }
        }

        public int MinimumValue
        {
            get { return nMinimumValue; }
            set { nMinimumValue = value; SetThumbPosition(); }
        }

        public void SetSliderActive()
        {
            IsThumbCentered = false;
            SliderPrimaryImage.Visibility = Visibility.Visible;
            SliderThumb.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_btn.png"));
            SetThumbPosition();
        }

        /// <summary>
        /// Only the look changes: the thumb still follows the mouse.
        /// </summary>
        public void SetSliderLookDimmed()
        {
            SliderPrimaryImage.Visibility = Visibility.Hidden;
            SliderThumb.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/progressbar_btn_d.png"));
        }

        public void SetSliderDimmedCenterThumb()
        {
            SetSliderLookDimmed();
            IsThumbCentered = true;
            SetThumbPosition();
        }

        /// <summary>
        /// Places the thumb and the end of the filled bar for the current value; a value outside
        /// the range puts the thumb at the nearer end.
        /// </summary>
        private void SetThumbPosition()
        {
            double dTrack = Math.Max(0, SliderGrid.ActualWidth - SliderThumb.Width);
            double dRatio = 0.5;
            if (!IsThumbCentered && nMaximumValue != nMinimumValue)
            {
                dRatio = Math.Min(1, Math.Max(0, (double)(nSliderValue - nMinimumValue) / (nMaximumValue - nMinimumValue)));
            }
            SliderThumb.Margin = new Thickness(dRatio * dTrack, 0, 0, 0);
            SliderPrimaryImage.Width = dRatio * dTrack;
        }

        /// <summary>
        /// The value whose thumb centre lies nearest the mouse becomes the slider's value.
        /// </summary>
        private void MoveThumbTo(double dX)
        {
            double dTrack = SliderGrid.ActualWidth - SliderThumb.Width;
            if (dTrack > 0)
            {
                double dRatio = Math.Min(1, Math.Max(0, (dX - SliderThumb.Width / 2) / dTrack));
                SliderValue = nMinimumValue + (int)Math.Round(dRatio * (nMaximumValue - nMinimumValue));
            }
        }

        private void SliderGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetThumbPosition();
        }

        private void SliderGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!IsThumbCentered)
            {
                SliderGrid.CaptureMouse();
                MoveThumbTo(e.GetPosition(SliderGrid).X);
            }
        }

        private void SliderGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if (SliderGrid.IsMouseCaptured && !IsThumbCentered)
            {
                MoveThumbTo(e.GetPosition(SliderGrid).X);
            }
        }

        private void SliderGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SliderGrid.ReleaseMouseCapture();
        }
    }
}
