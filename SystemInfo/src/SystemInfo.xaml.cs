/*
 * Drives the system information tile: a heading and three rows, each a sub-menu title over a
 * text (the host writes the OS, the system architecture and the CPU). Mouse handlers swap the
 * background image for hover and press, and a left-button release opens the system page of the
 * control panel (control.exe with strControlPanelTitleSystem as its argument).
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.SystemInfo
{
    public partial class SystemInfo : UserControl
    {
        public int nCategoryGUIType = 1;

        /// <summary>
        /// The control panel item the tile opens, e.g. "/name Microsoft.System".
        /// </summary>
        public string strControlPanelTitleSystem;

        public SystemInfo()
        {
            InitializeComponent();

            ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle2.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle3.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ContentText1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ContentText2.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ContentText3.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        public string UserControlTitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string SubMenuTitleText1
        {
            get { return SubMenuTitle1.Text; }
            set { SubMenuTitle1.Text = value; }
        }

        public string SubMenuTitleText2
        {
            get { return SubMenuTitle2.Text; }
            set { SubMenuTitle2.Text = value; }
        }

        public string SubMenuTitleText3
        {
            get { return SubMenuTitle3.Text; }
            set { SubMenuTitle3.Text = value; }
        }

        public string UserControlText1
        {
            get { return ContentText1.Text; }
            set { ContentText1.Text = value; }
        }

        public string UserControlText2
        {
            get { return ContentText2.Text; }
            set { ContentText2.Text = value; }
        }

        public string UserControlText3
        {
            get { return ContentText3.Text; }
            set { ContentText3.Text = value; }
        }

        private void Grid_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            Process.Start("control.exe", strControlPanelTitleSystem);
        }

        /// <summary>
        /// Hover shows the rollover background and a hand cursor, and leaving restores the plain
        /// background and the arrow cursor.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth_rollover.png"));
            Cursor = Cursors.Hand;
        }

        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth.png"));
            Cursor = Cursors.Arrow;
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth_press.png"));
        }
    }
}
