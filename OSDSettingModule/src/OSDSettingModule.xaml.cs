/*
 * Drives a two-button selection tile with a title, a body text and two buttons, each drawn from
 * left, middle and right image slices plus an icon. nCurrentSelection is the shared state: 0
 * selects button 1, 1 selects button 2, 2 selects neither, and Set_Selection repaints both buttons
 * from it. The mouse handlers add hover and pressed looks on top of that. Releasing a button
 * stores its index, repaints through Set_Selection, then raises SelectionChanged. Button images
 * are read at run time from a Resources folder at the application's site of origin; the font comes
 * from the application's pack resources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.OSDSettingModule
{
    /// <summary>
    /// Interaction logic for OSDSettingModule.xaml
    /// </summary>
    public partial class OSDSettingModule : UserControl
    {
        /// <summary>
        /// This is a public delegate field, not an event, so callers attach handlers with +=. It is
        /// invoked with the control as sender and the originating mouse-up arguments. It stays null
        /// until a handler is attached, which is why each call is guarded by a null check.
        /// </summary>
        public EventHandler SelectionChanged;
        /// <summary>
        /// Index of the selected button: 0 for button 1, 1 for button 2, 2 for none. Assigning it
        /// from outside repaints nothing until Set_Selection is called. Values other than 0, 1 or 2
        /// leave the images as they are.
        /// </summary>
        public int nCurrentSelection = 0;
        public int[] ModuleLocaion = new int [2] {-1, -1};
        public int nModuleGUIType = 1;

        public OSDSettingModule()
        {
            // Must run first, because it creates the named elements from the XAML. Without it, the
            // font assignments below would hit null references.
            InitializeComponent();
            // The part after '#' is the family name looked up among font files packed under the
            // application's resources folder. The same family is applied to all four text
            // elements.
            this.Title.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Content1.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Button1Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Button2Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");

        }
        /// <summary>
        /// Pass-through to the title text element. No copy is kept here, so reading returns
        /// whatever the element currently shows.
        /// </summary>
        public string TitleText
        {
            get { return this.Title.Text; }
            set { this.Title.Text = value; }
        }
        public string ContentText
        {
            get { return this.Content1.Text; }
            set { this.Content1.Text = value; }
        }
        public string ButtonText1
        {
            get { return this.Button1Text.Text; }
            set { this.Button1Text.Text = value; }
        }
        public string ButtonText2
        {
            get { return this.Button2Text.Text; }
            set { this.Button2Text.Text = value; }
        }

        /// <summary>
        /// Repaints both buttons to match nCurrentSelection. Each of the three cases sets all eight
        /// images, so any hover or pressed look left by the mouse handlers is overwritten. For
        /// example, with 1, button 1 gets normal slices and icon_unosd_n, and button 2 gets select
        /// slices and icon_osd_p.
        /// </summary>
        public void Set_Selection()
        {
            switch (nCurrentSelection)
            {
                case 0:
                    Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png", UriKind.Absolute));
                    Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png", UriKind.Absolute));
                    Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png", UriKind.Absolute));
                    Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_unosd_p.png", UriKind.Absolute));
                    Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png", UriKind.Absolute));
                    Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png", UriKind.Absolute));
                    Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png", UriKind.Absolute));
                    Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_osd_n.png", UriKind.Absolute));

                    break;
                case 1:
                    Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png", UriKind.Absolute));
                    Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png", UriKind.Absolute));
                    Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png", UriKind.Absolute));
                    Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_unosd_n.png", UriKind.Absolute));
                    Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png", UriKind.Absolute));
                    Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png", UriKind.Absolute));
                    Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png", UriKind.Absolute));
                    Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_osd_p.png", UriKind.Absolute));
                    break;
                // Neither button is selected, so both use normal slices and their "n" icons.
                case 2:
                    Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png", UriKind.Absolute));
                    Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png", UriKind.Absolute));
                    Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png", UriKind.Absolute));
                    Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_unosd_n.png", UriKind.Absolute));
                    Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png", UriKind.Absolute));
                    Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png", UriKind.Absolute));
                    Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png", UriKind.Absolute));
                    Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_osd_n.png", UriKind.Absolute));
                    break;
                // Out-of-range values are ignored, so the previous images stay on screen.
                default:
                    break;
            }
        }


        /// <summary>
        /// Shows the hover look for button 1 only when it is not the selected one, so a selected
        /// button keeps its select slices. Only the three slices change; the icon stays as it was.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (nCurrentSelection != 0)
            {
                Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png", UriKind.Absolute));
                Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png", UriKind.Absolute));
                Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png", UriKind.Absolute));
            }
        }

        /// <summary>
        /// Undoes the hover or pressed look by repainting button 1, icon included, from
        /// nCurrentSelection. A press dragged off the button before release therefore returns to
        /// the look that matches the stored selection.
        /// </summary>
        private void Grid_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (nCurrentSelection == 0)
            {
                Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png", UriKind.Absolute));
                Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png", UriKind.Absolute));
                Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png", UriKind.Absolute));
                Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_unosd_p.png", UriKind.Absolute));
            }
            else
            {
                Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png", UriKind.Absolute));
                Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png", UriKind.Absolute));
                Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png", UriKind.Absolute));
                Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_unosd_n.png", UriKind.Absolute));
            }
        }

        /// <summary>
        /// Gives pressed feedback only: the button is painted as selected, but nCurrentSelection is
        /// not changed until the mouse-up handler runs.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png", UriKind.Absolute));
            Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png", UriKind.Absolute));
            Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png", UriKind.Absolute));
            Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_unosd_p.png", UriKind.Absolute));
        }

        /// <summary>
        /// Commits button 1 as the selection. Set_Selection runs before the event, so handlers see
        /// both the new index and the repainted buttons. For example, starting from state 1, button
        /// 2 returns to normal slices with icon_osd_n.
        /// </summary>
        private void Grid_MouseLeftButtonUp_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            nCurrentSelection = 0;
            Set_Selection();
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        /// <summary>
        /// Applies the same hover rule as button 1, keyed on index 1, and leaves the icon
        /// unchanged.
        /// </summary>
        private void Grid_MouseEnter_2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (1 != nCurrentSelection)
            {
                Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png", UriKind.Absolute));
                Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png", UriKind.Absolute));
                Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png", UriKind.Absolute));
            }
        }

        /// <summary>
        /// Mirrors the button 1 leave handler, using index 1 and the osd icons instead of the unosd
        /// ones.
        /// </summary>
        private void Grid_MouseLeave_2(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (1 == nCurrentSelection)
            {
                Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png", UriKind.Absolute));
                Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png", UriKind.Absolute));
                Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png", UriKind.Absolute));
                Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_osd_p.png", UriKind.Absolute));
            }
            else
            {
                Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png", UriKind.Absolute));
                Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png", UriKind.Absolute));
                Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png", UriKind.Absolute));
                Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_osd_n.png", UriKind.Absolute));
            }
        }

        /// <summary>
        /// Gives pressed feedback for button 2; the selection itself is committed on mouse-up.
        /// </summary>
        private void Grid_MouseLeftButtonDown_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png", UriKind.Absolute));
            Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png", UriKind.Absolute));
            Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png", UriKind.Absolute));
            Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_osd_p.png", UriKind.Absolute));
        }

        /// <summary>
        /// Commits button 2 in the same order as the button 1 handler: store the index, repaint
        /// both buttons, then notify.
        /// </summary>
        private void Grid_MouseLeftButtonUp_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            nCurrentSelection = 1;
            Set_Selection();
            if (SelectionChanged != null) SelectionChanged(this, e);
        }
    }
}
