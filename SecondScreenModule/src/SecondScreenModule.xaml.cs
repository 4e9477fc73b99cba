/*
 * Drives a picker of four display-mode tiles. Each tile swaps its background between a normal
 * image and a pressed image, both loaded from the application's site of origin. CurrentSelection
 * holds the committed tile index, 0 to 3. Pressing a tile paints it as pressed at once. Releasing
 * commits the index and raises Selected. Leaving a tile reverts it unless it is the committed one.
 * The host can call Set_Mode to paint and record a selection without raising Selected, and sets
 * the title and captions through the text properties.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.SecondScreenModule
{
    /// <summary>
    /// Interaction logic for SecondScreenModule.xaml
    /// </summary>
    public partial class SecondScreenModule : UserControl
    {
        /// <summary>
        /// Index of the committed tile: 0 to 3 for Select1 to Select4, and -1 when none is chosen.
        /// Set_Mode stores whatever value it is given, so this can also hold a number outside that
        /// range, and then no tile counts as selected in the MouseLeave checks.
        /// </summary>
        public int CurrentSelection = -1;
        /// <summary>
        /// Host callback raised after the release of a single click, with this control as sender
        /// and the mouse event arguments. While it is null, clicks still repaint tiles but never
        /// change CurrentSelection.
        /// </summary>
        public EventHandler Selected = null;
        
        private System.Timers.Timer clkSecondScreenSet;
        public int[] ModuleLocaion = { -1, -1 };
        public int nModuleGUIType = 3;

        /// <summary>
        /// InitializeComponent must run first, because the named elements used below are only
        /// created there. The font is resolved against the application pack URI and is applied to
        /// the title and all four captions.
        /// </summary>
        public SecondScreenModule()
        {
            InitializeComponent();
            System.Windows.Media.FontFamily fontLGPC = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ElementTitle.FontFamily = fontLGPC;
            Select1_Text.FontFamily = fontLGPC;
            Select2_Text.FontFamily = fontLGPC;
            Select3_Text.FontFamily = fontLGPC;
            Select4_Text.FontFamily = fontLGPC;
        }


        /// <summary>
        /// Passes straight through to the title TextBlock with nothing cached, so reading it
        /// returns whatever the element currently shows.
        /// </summary>
        public string TitleText
        {
            set
            {
                ElementTitle.Text = value;
            }
            get
            {
                return ElementTitle.Text;
            }
        }

        /// <summary>
        /// The four SelectText properties pass through to the caption TextBox of the matching tile.
        /// Those boxes are read-only and ignore hit testing, so clicks on a caption fall through to
        /// the tile Grid and its handlers.
        /// </summary>
        public string SelectText1
        {
            set
            {
                Select1_Text.Text = value;
            }
            get
            {
                return Select1_Text.Text;
            }
        }

        public string SelectText2
        {
            set
            {
                Select2_Text.Text = value;
            }
            get
            {
                return Select2_Text.Text;
            }
        }

        public string SelectText3
        {
            set
            {
                Select3_Text.Text = value;
            }
            get
            {
                return Select3_Text.Text;
            }
        }

        public string SelectText4
        {
            set
            {
                Select4_Text.Text = value;
            }
            get
            {
                return Select4_Text.Text;
            }
        }

        /// <summary>
        /// Lets the host paint and record a selection without raising Selected. Each case gives the
        /// chosen tile the pressed image and every other tile the normal one. For example,
        /// Set_Mode(2) highlights Select3 and stores 2.
        /// </summary>
        public void Set_Mode(int nSetValue)
        {
            switch (nSetValue)
            {
                case 0:
                    SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
                    SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));

                    CurrentSelection = nSetValue;
                    break;

                case 1:
                    SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
                    SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));

                    CurrentSelection = nSetValue;
                    break;

                case 2:
                    SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
                    SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));

                    CurrentSelection = nSetValue;
                    break;

                case 3:
                    SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));

                    CurrentSelection = nSetValue;
                    break;

                // Any other value, such as -1 or 7, clears all four tiles but is still stored.
                // Because no MouseLeave check then matches, any tile the user presses and drags
                // off will revert.
                default:
                    SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
                    SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));

                    CurrentSelection = nSetValue;
                    break;
            }

        }


        /// <summary>
        /// Gives Select1 immediate pressed feedback and clears the others. Nothing is committed
        /// yet: CurrentSelection stays as it was until the button is released.
        /// </summary>
        private void Select1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
            SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
        }

        /// <summary>
        /// A release with ClickCount of 2 or more is the second half of a double click. Ignoring it
        /// means one double click raises Selected only once.
        /// </summary>
        private void Select1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if(e.ClickCount >= 2)
            {
                return;
            }
            
            // The index is committed only when a handler exists. It is written before the call so
            // the handler can read the new CurrentSelection.
            if(Selected != null)
            {
                Set_Mode(0);
                Selected(this, e);
            }
        }

        /// <summary>
        /// Reverts Select1 to normal when the pointer leaves it, unless it is the committed tile.
        /// This undoes a press that was dragged off before release. The committed tile is shown
        /// pressed again.
        /// </summary>
        private void Select1_MouseLeave(object sender, MouseEventArgs e)
        {
            if (CurrentSelection != 0)
            {
                Set_Mode(CurrentSelection);
            }
        }

        /// <summary>
        /// Same press feedback as for Select1, applied to Select2 at index 1.
        /// </summary>
        private void Select2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
            SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
        }

        /// <summary>
        /// Same release handling as for Select1. A double click's second release is skipped, and
        /// index 1 is committed only when Selected has a handler.
        /// </summary>
        private void Select2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount >= 2)
            {
                return;
            }
            if(Selected != null)
            {
                Set_Mode(1);
                Selected(this, e);
            }
        }

        /// <summary>
        /// Keeps Select2 pressed only while CurrentSelection is 1; otherwise leaving restores the
        /// normal image.
        /// </summary>
        private void Select2_MouseLeave(object sender, MouseEventArgs e)
        {
            if (1 != CurrentSelection)
            {
                Set_Mode(CurrentSelection);
            }
        }

        /// <summary>
        /// Press feedback for Select3 at index 2, clearing the other three tiles.
        /// </summary>
        private void Select3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
            SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
        }

        /// <summary>
        /// Commits index 2 and raises Selected on a single-click release, under the same handler
        /// condition.
        /// </summary>
        private void Select3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount >= 2)
            {
                return;
            }
            if(Selected != null)
            {
                Set_Mode(2);
                Selected(this, e);
            }
        }

        /// <summary>
        /// Restores Select3 to normal on leave unless index 2 is committed.
        /// </summary>
        private void Select3_MouseLeave(object sender, MouseEventArgs e)
        {
            if (2 != CurrentSelection)
            {
                Set_Mode(CurrentSelection);
            }
        }

        /// <summary>
        /// Press feedback for Select4 at index 3, clearing the other three tiles.
        /// </summary>
        private void Select4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectBackImage1.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage2.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage3.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_normal.png"));
            SelectBackImage4.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_display_press.png"));
        }

        /// <summary>
        /// Commits index 3 and raises Selected on a single-click release. Without a handler, the
        /// tile reverts on the next leave.
        /// </summary>
        private void Select4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount >= 2)
            {
                return;
            }
            if (Selected != null)
            {
                Set_Mode(3);
                Selected(this, e);
            }
        }

        /// <summary>
        /// Restores Select4 to normal on leave unless index 3 is committed.
        /// </summary>
        private void Select4_MouseLeave(object sender, MouseEventArgs e)
        {
            if (3 != CurrentSelection)
            {
                Set_Mode(CurrentSelection);
            }
        }
    }
}
