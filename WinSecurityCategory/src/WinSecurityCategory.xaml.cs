/*
 * Drives the security tile. The constructor hides the three sub-menu rows and sets the fonts. The
 * host then calls AddSubMenu up to three times to fill the rows from top to bottom, each with a
 * title, a status icon from GetIconImage and, from the second row on, a separator bar. AddSubMenu
 * records each row's module ID in aWinSecSettingModuleIndex, and SetWinSecSettingIconStatus later
 * searches that array to swap only the matching row's icon, so AddSubMenu must run first. Mouse
 * handlers swap the background image for hover and press, and a left-button release raises
 * WinSecurityClicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;
using System.Windows.Media.Animation;


namespace LG_Control_Center.WinSecurityCategory
{
    /// <summary>
    /// WinSecurityCategory.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 

    public partial class WinSecurityCategory : UserControl
    {
        /// <summary>
        /// nSubMenuCnt is both the number of filled rows and the index of the next free row;
        /// AddSubMenu raises it from 0 up to 3 and never lowers it.
        /// </summary>
        public int nSubMenuCnt = 0;
        public int nCategoryGUIType = 0;
        public int[] CategoryGUILocation = { -1, -1 };
        /// <summary>
        /// aModuleIndex holds 16 slots, and ModuleGUILyout below is 6 rows by 3 columns like
        /// MAX_GUI_ROW by MAX_GUI_COLUMN; every entry starts as NO_MATRIX_ITEM.
        /// </summary>
        public int[] aModuleIndex = { Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM,
                                      Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM,
                                      Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM,
                                      Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM, Definition.NO_MATRIX_ITEM};

        public int[,] ModuleGUILyout = {{ Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM },
                                        { Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM },
                                        { Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM },
                                        { Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM },
                                        { Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM },
                                        { Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM }};


        /// <summary>
        /// Module ID shown on each row, in row order. AddSubMenu fills only entries 0 to 2, so
        /// entries 3 and 4 stay NO_MATRIX_ITEM.
        /// </summary>
        private int[] aWinSecSettingModuleIndex = { Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM , 
                                                    Definition.NO_MATRIX_ITEM , Definition.NO_MATRIX_ITEM };
   
        public WinSecurityCategory()
        {
            InitializeComponent();

            // Marks the tile as the 1 × 1 type, which matches the 272 × 201 size set in the XAML.
            nCategoryGUIType = Definition.GUITYPE_1_1;
            // 모두 안보이도록 숨긴다.
            SubMenuTitle1.Visibility = System.Windows.Visibility.Hidden;
            SubMenuIcon1.Visibility = System.Windows.Visibility.Hidden;
            SubMenuTitle2.Visibility = System.Windows.Visibility.Hidden;
            SubMenuIcon2.Visibility = System.Windows.Visibility.Hidden;
            SubMenuTitle3.Visibility = System.Windows.Visibility.Hidden;
            SubMenuIcon3.Visibility = System.Windows.Visibility.Hidden;
            // The bars sit between rows, so they stay hidden until AddSubMenu fills the second and
            // third rows.
            UnderBar1.Visibility = System.Windows.Visibility.Hidden;
            UnderBar2.Visibility = System.Windows.Visibility.Hidden;

            // The culture name is matched as a substring, so any culture whose name contains ja-JP
            // shrinks only the title, from the XAML size of 20 to 19.
            if (Thread.CurrentThread.CurrentCulture.ToString().Contains("ja-JP"))
            {
                ElementTitle.FontSize = 19;
            }
            // Each text element gets the font family named after the '#' in the application
            // package's resources folder. The sub-menu titles get it before any text is set.
            ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");

            ContentText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");

            SubMenuTitle2.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle3.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        // 제목 글자
        // Set to Title Text; public.
        public String UserControlTitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }


        // 컨텐츠 글자
        // Set to Contents pane Text; public.
        public String UserControlText
        {
            get { return ContentText.Text; }
            set { ContentText.Text = value; }
        }

        public event EventHandler WinSecurityClicked;
        /// <summary>
        /// The grid's preview event reaches this handler before child elements see the release, so
        /// a click anywhere on the tile is reported. The null check skips the call when no host has
        /// subscribed.
        /// </summary>
        private void Grid_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            if (WinSecurityClicked != null)
                WinSecurityClicked(this, e);
        }

        /// <summary>
        /// Maps a module ID and setting value to a new image, loaded from the Resources folder at
        /// the application's site of origin on every call. For UAC, value 0 gives the _d icon, and
        /// 1, 2 or 3 all give the _n icon. For the firewall, only 0 and 1 map to an icon. Any other
        /// ID or value returns null, which clears the row's icon when assigned as its Source.
        /// </summary>
        public BitmapImage GetIconImage(int nModuleID, int nSetValue)
        {
            switch (nModuleID)
            {
                case Definition.UACSETTING_MODULE_ID:
                    switch (nSetValue)
                    {
                        case 0:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_account_d.png"));
                        case 1:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_account_n.png"));
                        case 2:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_account_n.png"));
                        case 3:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_account_n.png"));
                        default:
                            return null;
                    }
                case Definition.FIREWALLSETTING_MODULE_ID:
                    switch (nSetValue)
                    {
                        case 0:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_firewall_d.png"));
                        case 1:
                            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_firewall_n.png"));
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Fills the next free row and returns RESULT_SUCCESS; once three rows are filled, no case
        /// matches, nothing changes and RESULT_FAIL comes back. For example, the second call finds
        /// nSubMenuCnt at 1 and writes row 2. It shows UnderBar1 at top 120, between row 1's icon
        /// (top 92, 24 high, ending at 116) and row 2's icon at 124, and leaves nSubMenuCnt at 2.
        /// </summary>
        public int AddSubMenu(int nModuleID, int nSetValue, String strSubMeunTitle)
        {
            int retVal = Definition.RESULT_FAIL;

            switch (nSubMenuCnt)
            {
                case 0:
                    SubMenuTitle1.Text = strSubMeunTitle;
                    SubMenuTitle1.Visibility = System.Windows.Visibility.Visible;
                    SubMenuIcon1.Source = GetIconImage(nModuleID, nSetValue);
                    SubMenuIcon1.Visibility = System.Windows.Visibility.Visible;
                    // The ID is stored before the counter rises, so it lands in the row just
                    // filled; this is what lets SetWinSecSettingIconStatus find the row later.
                    aWinSecSettingModuleIndex[nSubMenuCnt] = nModuleID;
                    nSubMenuCnt++;
                    retVal = Definition.RESULT_SUCCESS;
                    break;
                case 1:
                    SubMenuTitle2.Text = strSubMeunTitle;
                    SubMenuTitle2.Visibility = System.Windows.Visibility.Visible;
                    SubMenuIcon2.Source = GetIconImage(nModuleID, nSetValue);
                    SubMenuIcon2.Visibility = System.Windows.Visibility.Visible;
                    UnderBar1.Visibility = System.Windows.Visibility.Visible;
                    aWinSecSettingModuleIndex[nSubMenuCnt] = nModuleID;
                    nSubMenuCnt++;
                    retVal = Definition.RESULT_SUCCESS;
                    break;
                case 2:
                    SubMenuTitle3.Text = strSubMeunTitle;
                    SubMenuTitle3.Visibility = System.Windows.Visibility.Visible;
                    SubMenuIcon3.Source = GetIconImage(nModuleID, nSetValue);
                    SubMenuIcon3.Visibility = System.Windows.Visibility.Visible;
                    UnderBar2.Visibility = System.Windows.Visibility.Visible;
                    aWinSecSettingModuleIndex[nSubMenuCnt] = nModuleID;
                    nSubMenuCnt++;
                    retVal = Definition.RESULT_SUCCESS;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Finds the first row whose recorded module ID matches and reloads only that row's icon,
        /// so a repeated ID updates only its first row. If nothing matches, the loop leaves i at 5,
        /// no branch runs and RESULT_FAIL is returned. For example, after adding UAC and then the
        /// firewall, passing FIREWALLSETTING_MODULE_ID (2) stops at i = 1 and updates SubMenuIcon2.
        /// </summary>
        public int SetWinSecSettingIconStatus(int nModuleID, int nSetValue)
        {
            int retVal = Definition.RESULT_FAIL;

            int i;
            for (i = 0; i < 5; i++)
            {
                if (aWinSecSettingModuleIndex[i] == nModuleID)
                {
                    break;
                }
            }

            if (i == 0)
            {
                SubMenuIcon1.Source = GetIconImage(nModuleID, nSetValue);
                retVal = Definition.RESULT_SUCCESS;
            }
            else if (i == 1)
            {
                SubMenuIcon2.Source = GetIconImage(nModuleID, nSetValue);
                retVal = Definition.RESULT_SUCCESS;
            }
            else if (i == 2)
            {
                SubMenuIcon3.Source = GetIconImage(nModuleID, nSetValue);
                retVal = Definition.RESULT_SUCCESS;
            }

            return retVal;
        }

        /// <summary>
        /// These setters change text only. Visibility is set by AddSubMenu, so a title written to
        /// an unfilled row stays hidden.
        /// </summary>
        public String SubMenuTitleText1
        {
            get { return SubMenuTitle1.Text; }
            set { SubMenuTitle1.Text = value; }
        }

        public String SubMenuTitleText2
        {
            get { return SubMenuTitle2.Text; }
            set { SubMenuTitle2.Text = value; }
        }

        public String SubMenuTitleText3
        {
            get { return SubMenuTitle3.Text; }
            set { SubMenuTitle3.Text = value; }
        }

        /// <summary>
        /// Exposes the control's Margin so the host can position the tile from outside.
        /// </summary>
        public Thickness UserControlMargin
        {
            get { return this.Margin; }
            set { this.Margin = value; }
        }

        /// <summary>
        /// Hovering swaps in the rollover background and the hand cursor; MouseLeave restores the
        /// base image the XAML starts with and the arrow cursor.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth_rollover.png"));
            this.Cursor = Cursors.Hand;
        }

        private void Grid_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth.png"));
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Pressing swaps in the pressed background. The button-up handler only raises the click,
        /// so the pressed image stays until the pointer leaves and MouseLeave restores the base
        /// image.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            BackImage.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_white_1x1_depth_press.png"));
        }
    }
}
