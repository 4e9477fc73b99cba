/*
 * Drives the device tile, two rows tall: a heading, a body text and four sections (display, sound,
 * network, hardware), each a title above a row of status icons. A section's title shows once it has
 * an icon. The display and sound icons follow the brightness and volume the host passes in. The
 * network and hardware rows get one icon per module, left to right, through AddNetworkSubMenu and
 * AddHardwareSubMenu, which record each slot's module ID so that SetNetworkIconStatus and
 * SetHardwareIconStatus repaint the right one. Mouse handlers swap the background image for hover
 * and press, and a left-button release raises DeviceSettingClicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LG_Control_Center.DeviceSettingCategory
{
    public partial class DeviceSettingCategory : UserControl
    {
        public int nCategoryGUIType;
        public event EventHandler DeviceSettingClicked;

        /// <summary>
        /// The last volume SetSoundIcon showed, so that unmuting brings its icon back.
        /// </summary>
        private int nSoundVolume;
        private Image[] aNetworkIcon;
        private Image[] aHardwareIcon;
        /// <summary>
        /// Module ID shown in each icon slot, -1 for a free slot. Network holds wireless power and
        /// airplane mode; hardware holds the touchpad, fan, ODD and hotkey lock.
        /// </summary>
        private int[] aNetworkModuleIndex = { -1, -1 };
        private int[] aHardwareModuleIndex = { -1, -1, -1, -1 };

        public DeviceSettingCategory()
        {
            this.InitializeComponent();
            // Two rows tall and one column wide: GUITYPE_2_1 in 014's Definition.
            nCategoryGUIType = 3;
            aNetworkIcon = new Image[] { NetworkIcon1, NetworkIcon2 };
            aHardwareIcon = new Image[] { HardwareIcon1, HardwareIcon2, HardwareIcon3, HardwareIcon4 };
            this.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        public string UserControlTitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string UserControlText
        {
            get { return ContentText.Text; }
            set { ContentText.Text = value; }
        }

        public string ControlDisplayIconTitle
        {
            get { return DisplayIconTitle.Text; }
            set { DisplayIconTitle.Text = value; }
        }

        public string ControlSoundIconTitle
        {
            get { return SoundIconTitle.Text; }
            set { SoundIconTitle.Text = value; }
        }

        public string ControlNetworkIconTitle
        {
            get { return NetworkIconTitle.Text; }
            set { NetworkIconTitle.Text = value; }
        }

        public string ControlHardwareIconTitle
        {
            get { return HardwareIconTitle.Text; }
            set { HardwareIconTitle.Text = value; }
        }

        private static BitmapImage GetImage(string strName)
        {
            return new BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/" + strName + ".png"));
        }

        /// <summary>
        /// Brightness 0 to 100 picks one of nine icons, _00 to _08 (0 to 12 gives _00, 100 gives
        /// _08). Any other value, such as -1 when brightness cannot be read, clears the icon.
        /// </summary>
        public void SetDisplayIcon(int nBrightness)
        {
            DisplayIcon.Source = (0 <= nBrightness && nBrightness <= 100) ? GetImage("icon_brightness_0" + (nBrightness * 8 / 100) + "_n") : null;
            DisplayIconTitle.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shows the display icon beside the brightness icon when the second screen module exists.
        /// </summary>
        public void SetSecondScreenIcon()
        {
            SecondScreenIcon.Source = GetImage("icon_display_n");
            DisplayIconTitle.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Volume 0 shows the silent icon _00; 1 to 33, 34 to 66 and 67 and up show _01, _02, _03.
        /// </summary>
        public void SetSoundIcon(int nVolume)
        {
            nSoundVolume = nVolume;
            int nLevel = (nVolume <= 0) ? 0 : (nVolume <= 33) ? 1 : (nVolume <= 66) ? 2 : 3;
            SoundIcon.Source = GetImage("icon_sound_0" + nLevel + "_n");
            SoundIconTitle.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 1 shows the silent icon; any other value shows the icon of the last volume again.
        /// </summary>
        public void SetMuteIcon(int nMute)
        {
            if (1 == nMute)
            {
                SoundIcon.Source = GetImage("icon_sound_00_n");
                SoundIconTitle.Visibility = Visibility.Visible;
            }
            else
            {
                SetSoundIcon(nSoundVolume);
            }
        }

        /// <summary>
        /// Maps a module ID (014 Definition) and its setting to an icon; a value the module does
        /// not have, or an unknown module, gives null, which leaves the slot empty.
        /// </summary>
        private BitmapImage GetIconImage(int nModuleID, int nSetValue)
        {
            string[] aName = null;
            switch (nModuleID)
            {
                case 3: // wireless power: off, on
                    aName = new string[] { "icon_wifi_d", "icon_wifi_n" };
                    break;
                case 11: // airplane mode: off, on
                    aName = new string[] { "icon_airplane_d", "icon_airplane_n" };
                    break;
                case 6: // touchpad: on, off, automatic (the 026 module's three buttons)
                    aName = new string[] { "icon_touchpad_01_n", "icon_touchpad_disuse_n", "icon_touchpad_auto_n" };
                    break;
                case 7: // fan mode: off, on
                    aName = new string[] { "icon_pan_d", "icon_pan_n" };
                    break;
                case 8: // ODD speed: silent, performance
                    aName = new string[] { "icon_odd_d", "icon_odd_n" };
                    break;
                case 9: // hotkey lock: the 007 module's two buttons
                    aName = new string[] { "icon_unosd_n", "icon_osd_n" };
                    break;
            }
            if (aName != null && 0 <= nSetValue && nSetValue < aName.Length)
            {
                return GetImage(aName[nSetValue]);
            }
            return null;
        }

        public void AddNetworkSubMenu(int nModuleID, int nSetValue)
        {
            AddSubMenu(aNetworkIcon, aNetworkModuleIndex, NetworkIconTitle, nModuleID, nSetValue);
        }

        public void AddHardwareSubMenu(int nModuleID, int nSetValue)
        {
            AddSubMenu(aHardwareIcon, aHardwareModuleIndex, HardwareIconTitle, nModuleID, nSetValue);
        }

        public void SetNetworkIconStatus(int nModuleID, int nSetValue)
        {
            SetIconStatus(aNetworkIcon, aNetworkModuleIndex, nModuleID, nSetValue);
        }

        public void SetHardwareIconStatus(int nModuleID, int nSetValue)
        {
            SetIconStatus(aHardwareIcon, aHardwareModuleIndex, nModuleID, nSetValue);
        }

        /// <summary>
        /// Fills the first free slot of the row and shows the row's title; once every slot is
        /// taken, nothing changes.
        /// </summary>
        private void AddSubMenu(Image[] aIcon, int[] aModuleIndex, TextBlock IconTitle, int nModuleID, int nSetValue)
        {
            int nIndex = Array.IndexOf(aModuleIndex, -1);
            if (-1 != nIndex)
            {
                aModuleIndex[nIndex] = nModuleID;
                aIcon[nIndex].Source = GetIconImage(nModuleID, nSetValue);
                IconTitle.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Repaints the slot that AddSubMenu gave the module; a module never added changes nothing.
        /// </summary>
        private void SetIconStatus(Image[] aIcon, int[] aModuleIndex, int nModuleID, int nSetValue)
        {
            int nIndex = Array.IndexOf(aModuleIndex, nModuleID);
            if (-1 != nIndex)
            {
                aIcon[nIndex].Source = GetIconImage(nModuleID, nSetValue);
            }
        }

        private void Grid_PreviewMouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            if (DeviceSettingClicked != null)
            {
                DeviceSettingClicked(this, e);
            }
        }

        /// <summary>
        /// Hover shows the rollover background and a hand cursor, and leaving restores the plain
        /// background and the arrow cursor. Press shows the pressed background until the pointer
        /// leaves.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            BackImage.Source = GetImage("tile_white_1x2_depth_rollover");
            Cursor = Cursors.Hand;
        }

        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            BackImage.Source = GetImage("tile_white_1x2_depth");
            Cursor = Cursors.Arrow;
        }

        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            BackImage.Source = GetImage("tile_white_1x2_depth_press");
        }
    }
}
