/*
 * Drives a fixed-size tile that shows a heading, a body text and up to three status rows, each a
 * title beside an icon chosen from a module ID and a setting value. The owner fills rows through
 * AddSubMenu, which records in aPowerSettingModuleIndex which module each visible row belongs to.
 * SetPowerSettingIconStatus later reads that record to repaint the right row's icon when a setting
 * changes. Both go through GetIconImage, which maps a module and a value to an image file. Mouse
 * handlers swap the background image for hover and press, and a left-button release raises
 * PowerSettingClicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace LG_Control_Center.PowerSettingCategory
{
    /// <summary>
    /// Interaction logic for PowerSettingCategory.xaml
    /// </summary>
    public partial class PowerSettingCategory : UserControl
    {

        //a sub menu => SubMenuTitle1
        //b sub menu => SubMenuTitle2
        //c sub menu => SubMenuTitle3
        public PowerSettingCategory()
        {
            // InitializeComponent must run first, because it creates the named XAML elements that
            // every following line touches.
            this.InitializeComponent();
            // Marks the tile as the single-cell layout type, which is the value of
            // Definition.GUITYPE_1_1.
            nCategoryGUIType = 1;
            // All three rows and both separator bars start hidden, and AddSubMenu reveals them one
            // at a time, so an empty tile shows only its title and text.
            SubMenuTitle1.Visibility = Visibility.Hidden;
            SubMenuIcon1.Visibility = Visibility.Hidden;
            SubMenuTitle2.Visibility = Visibility.Hidden;
            SubMenuIcon2.Visibility = Visibility.Hidden;
            SubMenuTitle3.Visibility = Visibility.Hidden;
            SubMenuIcon3.Visibility = Visibility.Hidden;
            UnderBar1.Visibility = Visibility.Hidden;
            UnderBar2.Visibility = Visibility.Hidden;

            // Font Setting
            ElementTitle.FontFamily = new System.Windows.Media.FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            ContentText.FontFamily = new System.Windows.Media.FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle2.FontFamily = new System.Windows.Media.FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle3.FontFamily = new System.Windows.Media.FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle1.FontFamily = new System.Windows.Media.FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
           
        }

        public string UserControlTitleText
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

        public string UserControlText
        {
            get
            {
                return ContentText.Text;
            }
            set
            {
                ContentText.Text = value;
            }
        }
        public event EventHandler PowerSettingClicked;

        /// <summary>
        /// Listens to the tunneling Preview release event on the grid, so the click is seen even
        /// when a child element handles the bubbling event; the event is raised only when it has a
        /// subscriber, and the mouse arguments are passed on as plain EventArgs.
        /// </summary>
        private void Grid_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            if (PowerSettingClicked != null)
            {
                PowerSettingClicked(this, (EventArgs)e);
            }
        }

        /// <summary>
        /// Loads icons through siteoforigin pack URIs, so the files are read from the application's
        /// folder rather than from the assembly. For the two on/off modules, 0 picks the _d icon
        /// and 1 the _n icon, and the power plan maps 0 to 2 onto levels 1 to 3. Any other value,
        /// or an unknown module, reaches the final null, which leaves the target Image empty.
        /// </summary>
        public BitmapImage GetIconImage(int nModuleID, int nSetValue)
        {
            switch (nModuleID)
            {
                // usb charge    
                case Definition.USBCHARGE_MODULE_ID:
                    switch (nSetValue)
                    {
                        case 0:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_d.png"));
                        case 1:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_n.png"));

                    }
                    break;
                case Definition.BATTERYLIFE_MODULE_ID:
                    switch (nSetValue)
                    {
                        case 0:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_d.png"));
                        case 1:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_n.png"));

                    }
                    break;
                case Definition.POWERPLAN_MODULE_ID:
                    switch (nSetValue)
                    {
                        case 0:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_power_level1_n.png"));
                        case 1:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_power_level2_n.png"));
                        case 2:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_power_level3_n.png"));
                    }
                    break;
                // Here nSetValue is read as a percentage: 1 to 39 gives the change icon, 40 to 59
                // the fall icon and 60 to 100 the normal icon, and 0, negative values and values
                // over 100 also get the normal icon. For example, 45 fails the first test, passes
                // 40 <= 45 < 60 and returns icon_battery_fall_n. Every branch returns, so no break
                // is needed.
                case Definition.BATTERYLIFECHECKER_ID:                                                                                              

                    if (0 < nSetValue && nSetValue < 40)
                    {
                        return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_change_n.png"));
                    }
                    else if (40 <= nSetValue && nSetValue < 60)
                    {
                        return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_fall_n.png"));
                    }
                    else if (60 <= nSetValue && nSetValue <= 100)
                    {
                        return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_normal_n.png"));
                    }
                    else
                    {
                        return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_battery_normal_n.png"));
                    }

                // USB type-C charge  
                case Definition.TYPE_C_CHARGE_ID:
                    return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_usb_n.png"));

            }
            return null;

        }
        /// <summary>
        /// Number of rows filled so far, from 0 to 3, which AddSubMenu uses to pick the next slot.
        /// </summary>
        public int nSubMenuCnt;
        /// <summary>
        /// Module ID shown in each row, by row index, with -1 marking an empty row; only indexes 0
        /// to 2 are ever written.
        /// </summary>
        private int[] aPowerSettingModuleIndex = new int[5] { -1, -1, -1, -1, -1 };

        /// <summary>
        /// Fills the next free row and returns RESULT_SUCCESS, or returns RESULT_FAIL with nothing
        /// changed once three rows exist. The second call does not append: it moves row 1's title,
        /// icon and module ID down to row 2 and puts the new entry in row 1. The third call goes
        /// straight to row 3, so adding A, B and C shows B, A, C from top to bottom. The module
        /// index array shifts along with the rows, so later icon updates still find the right row.
        /// </summary>
        public int AddSubMenu(int nModuleID, int nSetValue, string strSubMeunTitle)
        {
            int nResult = Definition.RESULT_FAIL;
            switch (nSubMenuCnt)
            {
                case 0:
                    SubMenuTitle1.Text = strSubMeunTitle;
                    SubMenuTitle1.Visibility = Visibility.Visible;
                    SubMenuIcon1.Source = GetIconImage(nModuleID, nSetValue);
                    SubMenuIcon1.Visibility = Visibility.Visible;
                    aPowerSettingModuleIndex[nSubMenuCnt] = nModuleID;
                    nSubMenuCnt++;
                    nResult = Definition.RESULT_SUCCESS;
                    break;
                case 1:
                    SubMenuTitle2.Text = SubMenuTitle1.Text;
                    SubMenuIcon2.Source = SubMenuIcon1.Source;
                    aPowerSettingModuleIndex[nSubMenuCnt] = aPowerSettingModuleIndex[0];

                    SubMenuTitle1.Text = strSubMeunTitle;
                    SubMenuTitle2.Visibility = Visibility.Visible;
                    SubMenuIcon1.Source = GetIconImage(nModuleID, nSetValue);
                    SubMenuIcon2.Visibility = Visibility.Visible;
                    // The first separator appears once two rows exist, and the next case shows the
                    // second separator once three rows exist.
                    UnderBar1.Visibility = Visibility.Visible;
                    aPowerSettingModuleIndex[0] = nModuleID;

                    nSubMenuCnt++;
                    nResult = Definition.RESULT_SUCCESS;
                    break;
                case 2:
                    SubMenuTitle3.Text = strSubMeunTitle;
                    SubMenuTitle3.Visibility = Visibility.Visible;
                    SubMenuIcon3.Source = GetIconImage(nModuleID, nSetValue);
                    SubMenuIcon3.Visibility = Visibility.Visible;
                    UnderBar2.Visibility = Visibility.Visible;
                    aPowerSettingModuleIndex[nSubMenuCnt] = nModuleID;
                    nSubMenuCnt++;
                    nResult = Definition.RESULT_SUCCESS;
                    break;

            }

            return nResult;
        }

        /// <summary>
        /// Repaints the icon of the row that shows nModuleID and leaves the titles alone. The
        /// search stops at the first matching slot, so a module added twice only updates its upper
        /// row. When nothing matches, the loop ends with nIndex at 5, no case applies and
        /// RESULT_FAIL is returned.
        /// </summary>
        public int SetPowerSettingIconStatus(int nModuleID, int nSetValue)
        {
            int nResult = Definition.RESULT_FAIL;
            int nIndex = 0;

            for (nIndex = 0; nIndex < 5; nIndex++)
            {
                if (aPowerSettingModuleIndex[nIndex] == nModuleID) break;
            }

            if (nIndex <= 5)
            {
                switch (nIndex)
                {
                    case 0:
                        SubMenuIcon1.Source = GetIconImage(nModuleID, nSetValue);
                        nResult = Definition.RESULT_SUCCESS;
                        break;
                    case 1:
                        SubMenuIcon2.Source = GetIconImage(nModuleID, nSetValue);
                        nResult = Definition.RESULT_SUCCESS;
                        break;
                    case 2:
                        SubMenuIcon3.Source = GetIconImage(nModuleID, nSetValue);
                        nResult = Definition.RESULT_SUCCESS;
                        break;
                }
            }

            return nResult;

        }

        public string SubMenuTitleText1
        {
            get
            {
                return SubMenuTitle1.Text;
            }
            set
            {
                SubMenuTitle1.Text = value;
            }
        }

        public string SubMenuTitleText2
        {
            get
            {
                return SubMenuTitle2.Text;
            }
            set
            {
                SubMenuTitle2.Text = value;
            }
        }

        public string SubMenuTitleText3
        {
            get
            {
                return SubMenuTitle3.Text;
            }
            set
            {
                SubMenuTitle3.Text = value;
            }
        }

        public Thickness UserControlMargin
        {
            get
            {
                return Margin;
            }
            set
            {
                Margin = value;
            }
        }

        public void SetSubMenuIcon1(int nSetValue)
        {
        }

        public void SetSubMenuIcon2(int nSetValue)
        {
        }

        public void SetSubMenuIcon3(int nSetValue)
        {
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

        /// <summary>
        /// Press shows the pressed background, and nothing on release changes it, so it stays until
        /// the pointer leaves and MouseLeave restores the plain image.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth_press.png"));
        }

        /// <summary>
        /// Layout bookkeeping that starts at -1 everywhere and is not read in this class;
        /// ModuleGUILyout has 6 by 3 cells, the same as Definition.MAX_GUI_ROW by MAX_GUI_COLUMN.
        /// </summary>
        public int[] CategoryGUILocation = { -1, -1 };
        public int[] aModuleIndex = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        public int[,] ModuleGUILyout = { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
        public int nCategoryGUIType;
    }
}
