/*
 * Drives the battery life checker module, which shows and sets nothing on the device: a title, a
 * text and, between the minimum and maximum labels, the status the battery's life rate falls in,
 * with its icon and description. The host fills the three status texts and descriptions by index
 * and passes the rate to SetBatteryCheckerStatus.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.BatteryLifeCheckerModule
{
    public partial class BatteryLifeCheckerModule : UserControl
    {
        public int nModuleGUIType = 1;

        /// <summary>
        /// Status texts and descriptions: 0 for a rate under 40, 1 for 40 to 59, 2 for the rest.
        /// </summary>
        public string[] aStatus_Text = new string[3];
        public string[] aStatusDescText = new string[3];

        public BatteryLifeCheckerModule()
        {
            InitializeComponent();

            ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StatusMinText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StatusText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StatusMaxText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            StatusDesc.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        public string TitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string ContentText
        {
            get { return Content1.Text; }
            set { Content1.Text = value; }
        }

        public string MinimumText
        {
            get { return StatusMinText.Text; }
            set { StatusMinText.Text = value; }
        }

        public string MaximumText
        {
            get { return StatusMaxText.Text; }
            set { StatusMaxText.Text = value; }
        }

        /// <summary>
        /// Shows the status of a battery life rate in percent, on the thresholds of the power
        /// tile's battery icons: 1 to 39 is status 0, 40 to 59 status 1, and every other value
        /// status 2.
        /// </summary>
        public void SetBatteryCheckerStatus(int nStatus)
        {
            if (0 < nStatus && nStatus < 40)
            {
                StatusIcon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_change_n.png"));
                StatusText.Text = aStatus_Text[0];
                StatusDesc.Text = aStatusDescText[0];
            }
            else if (40 <= nStatus && nStatus < 60)
            {
                StatusIcon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_fall_n.png"));
                StatusText.Text = aStatus_Text[1];
                StatusDesc.Text = aStatusDescText[1];
            }
            else
            {
                StatusIcon.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_normal_n.png"));
                StatusText.Text = aStatus_Text[2];
                StatusDesc.Text = aStatusDescText[2];
            }
        }
    }
}
