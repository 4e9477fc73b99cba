/*
 * A WPF control with a title, a content text and two image-built tiles, drawing as selected the
 * tile that matches nCurrentSelection (0 for the first, 1 for the second). Each tile is three
 * stretched image pieces (left, middle, right) plus an icon, and the mouse handlers swap their
 * sources for rollover, press and release. Releasing the button on a tile commits the choice,
 * redraws both tiles through Set_Selection and raises SelectionChanged, but only when the value
 * really changed. Code that assigns nCurrentSelection directly must call Set_Selection itself, or
 * the images will not follow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.NetPriorityModule
{
    /// <summary>
    /// Interaction logic for NetPriorityModule.xaml
    /// </summary>
    public partial class NetPriorityModule : UserControl
    {
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also assign or invoke
        /// it. It is raised from the mouse-up handlers with this control as sender and the
        /// MouseButtonEventArgs as arguments, and is null-checked before each call.
        /// </summary>
        public EventHandler SelectionChanged;
        /// <summary>
        /// Index of the selected tile. Set_Selection and the mouse handlers know only 0 and 1, so
        /// any other value makes Set_Selection leave the images alone and lets both tiles show
        /// rollover.
        /// </summary>
        public int nCurrentSelection = 0;
        public int[] ModuleLocaion = new int[2] { -1, -1 };
        public int nModuleGUIType = 1;

        public NetPriorityModule()
        {
            InitializeComponent();
            // All four text elements get the same font, loaded from the resources folder inside
            // the application package, with the family name after the '#'. The tile images below
            // come from siteoforigin URIs instead, so they are read from files beside the
            // application.
            Title.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Content1.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button1Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Button2Text.FontFamily = new System.Windows.Media.FontFamily(new System.Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        /// <summary>
        /// These four text properties pass straight through to the named text elements in the
        /// markup and store nothing of their own.
        /// </summary>
        public String TitleText
        {
            get { return Title.Text; }
            set { Title.Text = value; }
        }

        public String ContentText
        {
            get { return Content1.Text; }
            set { Content1.Text = value; }
        }

        public String ButtonText1
        {
            get { return Button1Text.Text; }
            set { Button1Text.Text = value; }
        }

        public String ButtonText2
        {
            get { return Button2Text.Text; }
            set { Button2Text.Text = value; }
        }

        /// <summary>
        /// Redraws both tiles from nCurrentSelection: the selected tile gets the select pieces and
        /// its _p icon, and the other gets the normal pieces and its _n icon. Every call builds new
        /// BitmapImage objects.
        /// </summary>
        public void Set_Selection()
        {
            switch ( nCurrentSelection )
            {
                // For example, at 0 the first tile shows tile_btn_select_* with icon_cable_p, and
                // the second shows tile_btn_normal_* with icon_wifi_n.
                case 0:
                    {
                        Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_cable_p.png"));

                        Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_wifi_n.png"));
                    }
                    break;
                case 1:
                    {
                        Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_cable_n.png"));

                        Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_wifi_p.png"));
                    }
                    break;
                // Values other than 0 and 1 leave whatever images are shown now.
                default:
                    break;
            }
         }

        /// <summary>
        /// Rollover applies only while the first tile is not selected, and it changes only the
        /// three background pieces while keeping the icon.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            if (nCurrentSelection != 0)
            {
                Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
        }

        /// <summary>
        /// Puts the first tile back to the look that matches the selection. This undoes a rollover,
        /// and also a press whose button was released somewhere else, since the press handler draws
        /// the selected look before anything is committed.
        /// </summary>
        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            if ( nCurrentSelection == 0 )
            {
                Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_cable_p.png"));
            }
            else
            {
                Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_cable_n.png"));
            }
        }

        /// <summary>
        /// Shows the pressed tile as selected right away, before nCurrentSelection changes. The
        /// choice is only committed in the mouse-up handler.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            Button1Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button1Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button1Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

            Button1Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_cable_p.png"));
        }

        /// <summary>
        /// Example: with selection 1, a click on the first tile sets 0, so the first tile is drawn
        /// selected and the second normal, and then SelectionChanged fires. The state is updated
        /// and redrawn before the handler runs, so the handler reads the new value.
        /// </summary>
        private void Grid_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            if ( nCurrentSelection != 0 )
            {
                nCurrentSelection = 0;
                Set_Selection(); 
                if ( null != SelectionChanged )
                    SelectionChanged(this, e);
            }
            else
            {
                // Already selected: the tile is only redrawn, and no SelectionChanged is raised,
                // so listeners hear only of real changes.
                Set_Selection(); 
            }
        }
        /// <summary>
        /// Mirrors the first tile's rollover for the second tile, and is skipped while selection is
        /// 1.
        /// </summary>
        private void Grid_MouseEnter_2(object sender, MouseEventArgs e)
        {
            if (nCurrentSelection != 1)
            {
                Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
        }

        /// <summary>
        /// Puts the second tile back to its selected or normal look, icon included, which undoes a
        /// rollover or an uncommitted press.
        /// </summary>
        private void Grid_MouseLeave_2(object sender, MouseEventArgs e)
        {
            if (nCurrentSelection == 1)
            {
                Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

                Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_wifi_p.png"));
            }
            else
            {
                Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));

                Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_wifi_n.png"));
            }
        }

        /// <summary>
        /// Shows the second tile as selected on press. The commit waits for mouse-up.
        /// </summary>
        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            Button2Left.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            Button2Middle.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            Button2Right.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

            Button2Icon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_wifi_p.png"));
        }

        /// <summary>
        /// Commits selection 1, redraws both tiles, and raises SelectionChanged only when the value
        /// changed from something else.
        /// </summary>
        private void Grid_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            if (nCurrentSelection != 1)
            {
                nCurrentSelection = 1;
                Set_Selection();
                if (null != SelectionChanged)
                    SelectionChanged(this, e);
            }
            else
            {
                Set_Selection();
            }
        }
    }
}
