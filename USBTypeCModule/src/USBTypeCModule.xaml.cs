/*
 * A WPF user control that shows a titled tile with two text sections, a toggle and three
 * image-built buttons, with at most one button drawn as selected. The selected button's index is
 * held in nCurrentSelection (0, 1 or 2). Mouse handlers on each button's grid swap that button's
 * left, middle and right slice images and its icon between normal, rollover and select images.
 * Releasing the left button over an unselected button stores its index, redraws all three buttons
 * through Set_Selection and raises SelectionChanged. Toggle changes are relayed as ToggleChanged,
 * and Dimed and Activate switch buttons 2 and 3 between a greyed and a normal look.
 */
#region

using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

#endregion

namespace LG_Control_Center.USBTypeCModule {
    /// <summary>
    /// Interaction logic for USBTypeCChargeModule.xaml
    /// </summary>
    public partial class USBTypeCModule : UserControl {
        public int[] ModuleLocaion = new int[2]
        {
            -1,
            -1
        };

        public int nModuleGUIType = 3;

        /// <summary>
        /// Index of the selected button: 0 is Button1, 1 is Button2, 2 is Button3. It starts at 0.
        /// Assigning it from outside does not redraw anything; Set_Selection must be called
        /// afterwards, and only 0 to 2 are drawn.
        /// </summary>
        public int nCurrentSelection;

        /// <summary>
        /// Invoked only from the left-button-up handlers, and only when the index actually changes,
        /// with this control as sender and the mouse arguments. Because it is a public delegate
        /// field rather than an event, an assignment with = replaces every earlier subscriber.
        /// </summary>
        public EventHandler SelectionChanged;
        /// <summary>
        /// Invoked by OnToggleChanged whenever Toggle1 reports a change; the same += versus = rule
        /// applies as for SelectionChanged.
        /// </summary>
        public EventHandler ToggleChanged;

        /// <summary>
        /// InitializeComponent must run first, because the named XAML elements used below are null
        /// until it has built the tree.
        /// </summary>
        public USBTypeCModule() {
            InitializeComponent();

            // Subscribing here means ToggleChanged works from construction onward, whichever
            // container hosts the control.
            Toggle1.ToggleValueChanged += OnToggleChanged;

            // Each text element gets the same font family, loaded from the fonts under the
            // application's resources folder; the part after # is the family name looked up inside
            // those font files.
            Title.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ContentTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ContentTitle2.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Content2.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button1Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button2Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button3Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");

        }

        /// <summary>
        /// Re-raises the toggle's change with this control as sender, so subscribers see the module
        /// rather than the inner toggle. The null check avoids a NullReferenceException when nobody
        /// has subscribed.
        /// </summary>
        private void OnToggleChanged(object sender, EventArgs e) {
            if (ToggleChanged != null)
                ToggleChanged(this, e);
        }


        /// <summary>
        /// Exposed as double, but the setter casts to int, which truncates toward zero: 1.9 becomes
        /// 1 and -0.5 becomes 0.
        /// </summary>
        public double ToggleValue {
            get { return Toggle1.ToggleValue; }
            set { Toggle1.ToggleValue = (int) value; }
        }

        /// <summary>
        /// Greys out only buttons 2 and 3. It shows the two dim grids, sets their text to a light
        /// grey (171, 173, 179) and swaps their icons for the _dis images. It does not change
        /// nCurrentSelection or button 1. The dim icons last only until Set_Selection or a
        /// mouse-leave handler on those buttons sets an icon again.
        /// </summary>
        public void Dimed() {
            // Visible here and Hidden in Activate; Hidden keeps the grids' layout space, so
            // showing or hiding them does not move anything.
            TPOffDimedGrid.Visibility = System.Windows.Visibility.Visible;
            TPAutoDimedGrid.Visibility = System.Windows.Visibility.Visible;

            Button2Text.Foreground = new SolidColorBrush(Color.FromRgb(171, 173, 179));
            Button3Text.Foreground = new SolidColorBrush(Color.FromRgb(171, 173, 179));

            Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv_dis.png"));
            Button3Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g_dis.png"));
        }

        /// <summary>
        /// Reverses Dimed: it hides the dim grids, restores dark text (40, 39, 42) and sets the
        /// plain icons. The icons are the unselected ones regardless of nCurrentSelection, so a
        /// selected button 2 or 3 shows its _sel icon again only after Set_Selection or a
        /// mouse-leave.
        /// </summary>
        public void Activate() {
            TPOffDimedGrid.Visibility = System.Windows.Visibility.Hidden;
            TPAutoDimedGrid.Visibility = System.Windows.Visibility.Hidden;

            Button2Text.Foreground = new SolidColorBrush(Color.FromRgb(40, 39, 42));
            Button3Text.Foreground = new SolidColorBrush(Color.FromRgb(40, 39, 42));

            Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv.png"));
            Button3Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g.png"));
        }


        /// <summary>
        /// This and the text properties below read and write the Text of the matching named element
        /// directly; the control keeps no copy of its own.
        /// </summary>
        public string TitleText {
            get { return Title.Text; }
            set { Title.Text = value; }
        }

        public string Content1TitleText {
            get { return ContentTitle1.Text; }
            set { ContentTitle1.Text = value; }
        }

        public string Content2TitleText {
            get { return ContentTitle2.Text; }
            set { ContentTitle2.Text = value; }
        }

        public string Content1Text {
            get { return Content1.Text; }
            set { Content1.Text = value; }
        }

        public string Content2Text {
            get { return Content2.Text; }
            set { Content2.Text = value; }
        }

        public string ButtonText1 {
            get { return Button1Text.Text; }
            set { Button1Text.Text = value; }
        }

        public string ButtonText2 {
            get { return Button2Text.Text; }
            set { Button2Text.Text = value; }
        }

        public string ButtonText3 {
            get { return Button3Text.Text; }
            set { Button3Text.Text = value; }
        }

        /// <summary>
        /// Redraws all three buttons from nCurrentSelection. The selected one gets the select
        /// slices and its _sel icon, and the other two get the normal slices and plain icons. For
        /// example, with nCurrentSelection = 2, case 2 draws button 3 as selected and buttons 1 and
        /// 2 as normal. Any value outside 0 to 2 matches no case and leaves every image unchanged.
        /// The siteoforigin URIs point at files relative to where the application was launched, not
        /// at embedded resources, and every call creates new BitmapImage objects.
        /// </summary>
        public void Set_Selection() {
            switch (nCurrentSelection) {
                // Button 1 selected; buttons 2 and 3 reset to normal.
                case 0:
                    Button1Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                    Button1Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                    Button1Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                    Button1Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto_sel.png"));



                    Button2Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                    Button2Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                    Button2Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                    Button2Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv.png"));



                    Button3Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                    Button3Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                    Button3Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                    Button3Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g.png"));
                    break;

                // Button 2 selected; buttons 1 and 3 reset to normal.
                case 1:
                    Button1Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                    Button1Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                    Button1Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                    Button1Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto.png"));



                    Button2Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                    Button2Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                    Button2Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                    Button2Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv_sel.png"));



                    Button3Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                    Button3Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                    Button3Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                    Button3Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g.png"));
                    break;

                // Button 3 selected; buttons 1 and 2 reset to normal.
                case 2:
                    Button1Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                    Button1Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                    Button1Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                    Button1Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto.png"));



                    Button2Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                    Button2Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                    Button2Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                    Button2Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv.png"));



                    Button3Left.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                    Button3Middle.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                    Button3Right.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                    Button3Icon.Source =
                        new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g_sel.png"));
                    break;
            }
        }

        /// <summary>
        /// Hover feedback for button 1: rollover slices only when it is not selected, so a selected
        /// tile keeps its look under the pointer.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e) {
            if (nCurrentSelection != 0) {
                Button1Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button1Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button1Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));

                Button1Icon.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto.png"));
            }
        }

        /// <summary>
        /// Restores button 1 to whatever matches nCurrentSelection. This also undoes the pressed
        /// look when the pointer is pressed and then leaves without a release.
        /// </summary>
        private void Grid_MouseLeave_1(object sender, MouseEventArgs e) {
            if (nCurrentSelection != 0) {
                Button1Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button1Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button1Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto.png"));
            } else {
                Button1Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button1Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button1Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                Button1Icon.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto_sel.png"));
            }
        }

        /// <summary>
        /// Shows the select slices on every press, even on an unselected button, as pressed
        /// feedback. The icon is the plain one; the _sel icon appears only when the release handler
        /// redraws through Set_Selection. On an already-selected button, it appears again on
        /// mouse-leave.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e) {
            Button1Left.Source =
                new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button1Middle.Source =
                new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button1Right.Source =
                new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

            Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_auto.png"));
        }

        /// <summary>
        /// The release commits the choice only if button 1 was not already selected, so clicking
        /// the selected button raises nothing. The index is set before Set_Selection because that
        /// method reads it, and the event fires after the redraw, so handlers see the new index and
        /// images.
        /// </summary>
        private void Grid_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e) {
            if (nCurrentSelection != 0) {
                nCurrentSelection = 0;

                Set_Selection();

                if (SelectionChanged != null)
                    SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Hover for button 2 changes only the slices; the icon is left as it is.
        /// </summary>
        private void Grid_MouseEnter_2(object sender, MouseEventArgs e) {
            if (1 != nCurrentSelection) {
                Button2Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button2Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button2Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
        }

        /// <summary>
        /// Restores button 2's slices and icon from nCurrentSelection, which also clears a rollover
        /// or an unreleased press.
        /// </summary>
        private void Grid_MouseLeave_2(object sender, MouseEventArgs e) {
            if (1 == nCurrentSelection) {
                Button2Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button2Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button2Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                Button2Icon.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv_sel.png"));
            } else {
                Button2Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button2Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button2Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv.png"));
            }
        }

        /// <summary>
        /// Pressed look for button 2, applied whatever the current selection; the plain icon stays
        /// until a redraw or mouse-leave.
        /// </summary>
        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e) {
            Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button2Middle.Source =
                new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

            Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_rcv.png"));
        }

        /// <summary>
        /// Selects button 2 on release only when it is not already selected, then redraws all three
        /// buttons and raises SelectionChanged, in that order.
        /// </summary>
        private void Grid_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e) {
            if (nCurrentSelection != 1) {
                nCurrentSelection = 1;

                Set_Selection();

                if (SelectionChanged != null)
                    SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Hover for button 3 changes only the slices, as for button 2.
        /// </summary>
        private void Grid_MouseEnter_3(object sender, MouseEventArgs e) {
            if (2 != nCurrentSelection) {
                Button3Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button3Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button3Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
            // Leaves Handled false, so any further handlers for this mouse-enter still run.
            e.Handled = false;
        }

        /// <summary>
        /// Restores button 3's slices and icon from nCurrentSelection after hover or an unreleased
        /// press.
        /// </summary>
        private void Grid_MouseLeave_3(object sender, MouseEventArgs e) {
            if (2 == nCurrentSelection) {
                Button3Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button3Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button3Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                Button3Icon.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g_sel.png"));
            } else {
                Button3Left.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button3Middle.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button3Right.Source =
                    new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                Button3Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g.png"));
            }
        }

        /// <summary>
        /// Pressed look for button 3, with the plain icon, whether or not it is already selected.
        /// </summary>
        private void Grid_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e) {
            Button3Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button3Middle.Source =
                new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button3Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

            Button3Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_g.png"));
        }

        /// <summary>
        /// Selects button 3 on release only when the index differs. Set_Selection runs before
        /// SelectionChanged, so subscribers observe index 2 with the redrawn images.
        /// </summary>
        private void Grid_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e) {
            if (nCurrentSelection != 2) {
                nCurrentSelection = 2;

                Set_Selection();

                if (SelectionChanged != null)
                    SelectionChanged(this, e);
            }
        }
    }
}
