/*
 * A WPF user control that shows a title, a content text and three tile-style buttons, each drawn
 * from left, middle and right frame images plus an icon. The index of the selected button (0, 1 or
 * 2) is kept in nCurrentSelection, and Set_Selection repaints all three buttons from it. Mouse
 * enter, leave and press handlers give one button a rollover, pressed or restored look without
 * changing the selection. Each button-up handler stores its index, calls Set_Selection, then
 * raises SelectionChanged. The text properties write straight into named text elements, so they
 * work only after the constructor has run InitializeComponent.
 */
using System;




using System.Windows;

using System.Windows.Controls;



using System.Windows.Input;

using System.Windows.Media;

using System.Windows.Media.Imaging;



namespace LG_Control_Center.EcoModeModule
{
    /// <summary>
    /// Interaction logic for EcoModeModule.xaml
    /// </summary>
    //EcoModeModule이 화면에 보여지는 UI 모듈.
    public partial class EcoModeModule : UserControl
    {

        /// <summary>
        /// InitializeComponent must run first because it creates Title, Content1 and the three
        /// button text elements that the next lines change. Each of them then gets the same font
        /// family, resolved from the application pack base URI and a relative resources path with a
        /// '#' family name.
        /// </summary>
        public EcoModeModule()
        {
            InitializeComponent();
            Title.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Content1.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button1Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button2Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button3Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        /// <summary>
        /// Has no backing field: the value lives in Title.Text. It is a plain CLR property rather
        /// than a dependency property, so it can be set from code but cannot be the target of a
        /// XAML binding.
        /// </summary>
        public String TitleText
        {
            set
            {
                Title.Text = value;
            }
            get
            {
                return Title.Text;
            }
        }

        /// <summary>
        /// Reads and writes Content1.Text directly, in the same way as TitleText.
        /// </summary>
        public String ContentText
        {
            set
            {
                Content1.Text = value;
            }
            get
            {
                return Content1.Text;
            }
        }

        /// <summary>
        /// Sets the label of the first button, the one that Set_Selection treats as index 0.
        /// </summary>
        public String ButtonText1
        {
            set
            {
                Button1Text.Text = value;
            }
            get
            {
                return Button1Text.Text;
            }
        }

        /// <summary>
        /// Sets the label of the second button, index 1.
        /// </summary>
        public String ButtonText2
        {
            set
            {
                Button2Text.Text = value;
            }
            get
            {
                return Button2Text.Text;
            }
        }

        /// <summary>
        /// Sets the label of the third button, index 2.
        /// </summary>
        public String ButtonText3
        {
            set
            {
                Button3Text.Text = value;
            }
            get
            {
                return Button3Text.Text;
            }
        }

        /// <summary>
        /// Holds two integers, both -1 until a caller sets them. Because it is a public array
        /// field, every holder of the reference sees any element that is changed.
        /// </summary>
        public int[] ModuleLocaion = new int[] { -1, -1 }; //모듈 위치정보 설정.
        /// <summary>
        /// Starts at 1 and is public, so callers read or set it directly.
        /// </summary>
        public int nModuleGUIType = 1; //모듈 GUI 타입 설정.


        /// <summary>
        /// A public delegate field, not an event, so outside code can invoke it or replace every
        /// handler by assigning with '='. The button-up handlers raise it after the selection has
        /// been stored and repainted.
        /// </summary>
        public EventHandler SelectionChanged;
        /// <summary>
        /// 0, 1 and 2 stand for the first, second and third button. Assigning it directly does not
        /// repaint anything; call Set_Selection afterwards. A value outside 0 to 2 matches no case
        /// there and leaves every image as it was.
        /// </summary>
        public int nCurrentSelection = 0;

        /// <summary>
        /// Every case rewrites all twelve image sources, so the result does not depend on any
        /// earlier hover or press look. Only the frame images differ between cases; each button
        /// keeps its own icon whatever the selection. Example: with nCurrentSelection = 2, Button3
        /// gets the tile_btn_select images and Buttons 1 and 2 get tile_btn_normal.
        /// </summary>
        public void Set_Selection() //버튼 선택시 이미지 처리.
        {
            switch (nCurrentSelection)
            {
                case 0:
                    {
                        // siteoforigin pack URIs resolve against the application's launch
                        // location, not against embedded resources, so these png files must be in
                        // a Resources folder next to the executable. Each call creates new
                        // BitmapImage objects.
                        Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_n.png"));

                        Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_1.png"));

                        Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco.png"));
                    }
                    break;
                case 1:
                    {
                        Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_n.png"));

                        Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_1.png"));

                        Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco.png"));
                    }
                    break;
                case 2:
                    {
                        Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_n.png"));

                        Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_1.png"));

                        Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco.png"));
                    }
                    break;
            }
        }

        /// <summary>
        /// Skips the rollover frame when the first button is already selected, so the selected
        /// frame stays while hovering. The icon is left untouched.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            if (nCurrentSelection != 0)
            {
                Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
        }

        /// <summary>
        /// Puts back the frame that matches the current selection, which undoes any rollover or
        /// pressed look. Both branches reset the icon to the same image.
        /// </summary>
        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            if (nCurrentSelection == 0)
            {
                Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_n.png"));
            }
            else
            {
                Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_n.png"));
            }
        }

        /// <summary>
        /// Shows the selected frame as soon as the button is pressed, but nCurrentSelection changes
        /// only on release. If the press ends outside the tile, MouseLeave sees the old selection
        /// and restores the normal frame.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
            Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_n.png"));
        }

        /// <summary>
        /// The order matters: the index is stored and the buttons repainted before subscribers are
        /// notified, so a handler that reads nCurrentSelection sees the new value. Clicking the
        /// button that is already selected still repaints and still raises the notification.
        /// </summary>
        private void Grid_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            nCurrentSelection = 0;

            Set_Selection();

            // The null check covers the case with no subscriber, where invoking the delegate would
            // throw NullReferenceException. The mouse arguments are passed on as the EventArgs.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Same as the first button's enter handler, compared against index 1.
        /// </summary>
        private void Grid_MouseEnter_2(object sender, MouseEventArgs e)
        {
            if (1 != nCurrentSelection)
            {
                Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
        }

        /// <summary>
        /// Restores either the selected or the normal frame for the second button, depending on
        /// whether index 1 is the current selection. The icon is reset to the same image in both
        /// branches.
        /// </summary>
        private void Grid_MouseLeave_2(object sender, MouseEventArgs e)
        {
            if (1 == nCurrentSelection)
            {
                Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_1.png"));
            }
            else
            {
                Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_1.png"));
            }
        }

        /// <summary>
        /// Pressed look for the second button. Example: with selection 0, pressing here and then
        /// leaving before release makes Grid_MouseLeave_2 find 0 != 1 and put the normal frame
        /// back.
        /// </summary>
        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
            Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco_1.png"));
        }

        /// <summary>
        /// Makes the second button the selection, repaints all three buttons, then notifies
        /// subscribers, in the same order as the first button.
        /// </summary>
        private void Grid_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            nCurrentSelection = 1;

            Set_Selection();

            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Same rollover rule as the other buttons, compared against index 2.
        /// </summary>
        private void Grid_MouseEnter_3(object sender, MouseEventArgs e)
        {
            if (2 != nCurrentSelection)
            {
                Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
            // Only this enter handler sets Handled, and it sets it to false, which leaves the
            // event marked unhandled for other listeners.
            e.Handled = false;
        }

        /// <summary>
        /// Restores the frame of the third button from the selection state. The icon is the same in
        /// both branches.
        /// </summary>
        private void Grid_MouseLeave_3(object sender, MouseEventArgs e)
        {
            if (2 == nCurrentSelection)
            {
                Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco.png"));
            }
            else
            {
                Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco.png"));
            }
        }

        /// <summary>
        /// Pressed look for the third button. The selection is not committed until
        /// Grid_MouseLeftButtonUp_3 runs.
        /// </summary>
        private void Grid_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
            Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_eco.png"));
        }

        /// <summary>
        /// Makes the third button the selection, repaints all three buttons and raises
        /// SelectionChanged, so subscribers read nCurrentSelection as 2.
        /// </summary>
        private void Grid_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e)
        {
            nCurrentSelection = 2;

            Set_Selection();

            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }

    }
}
