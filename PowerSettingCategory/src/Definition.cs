/*
 * Holds the shared integer constants: result codes, category and module IDs, function indexes, and
 * the pixel sizes and margins that place tiles on a grid of 246-pixel columns and 183-pixel rows.
 */
namespace LG_Control_Center.PowerSettingCategory
{
    static class Definition
    {
        /// <summary>
        /// The failure code and the empty marker share -1, the same value the tile's index arrays
        /// start with, while success is 0.
        /// </summary>
        public const int NO_MATRIX_ITEM = -1;
        public const int RESULT_FAIL = -1;
        public const int RESULT_SUCCESS = 0;
        /// <summary>
        /// Indexes 0 to 2 for row, column and GUI type, three entries in all, which matches
        /// MAX_GUIDATA_CNT.
        /// </summary>
        public const int ROW = 0;
        public const int COLUNM = 1;
        public const int GUITYPE = 2;
        // category id
        public const int DEVICESETTING_CATEGORY_ID = 0;
        public const int POWERSETTING_CATEGORY_ID = 1;
        public const int FASTBOOT_CATEGORY_ID = 2;
        public const int SECURITY_CATEGORY_ID = 3;
        public const int SYSTEMINFO_CATEGORY_ID = 4;

        // module id
        public const int DIPLAYSETTING_MODULE_ID = 0;
        public const int SECONDSCREEN_MODULE_ID = 1;
        public const int VOLUME_MODULE_ID = 2;
        public const int WLAN_MODULE_ID = 3;
        public const int NETPRIORITY_MODULE_ID = 4;
        public const int BLUETOOTH_MODULE_ID = 5;
        public const int TOUCHBPAD_MODULE_ID = 6;
        public const int FANMODE_MODULE_ID = 7; 
        public const int ODDSPEEDCTRL_MODULE_ID = 8;
        public const int OSDCTRL_MODULE_ID = 9;
        public const int HOTKEYMAPCTRL_MODULE_ID = 10; 

        /// <summary>
        /// Power module IDs restart at 0, so they share values with the device module IDs above,
        /// and GetIconImage switches on these values; 4 is not assigned in this group.
        /// </summary>
        public const int POWERPLAN_MODULE_ID = 0;
        public const int USBCHARGE_MODULE_ID = 1;
        public const int BATTERYLIFE_MODULE_ID = 2;
        public const int BATTERYLIFECHECKER_ID = 3;

        // USB type-c charge
        public const int TYPE_C_CHARGE_ID = 5;
        

        /// <summary>
        /// These IDs also overlap values already used above, so a module ID alone does not tell
        /// which group it belongs to.
        /// </summary>
        public const int UACSETTING_MODULE_ID = 1;
        public const int FIREWALLSETTING_MODULE_ID = 2;

        //function idx
        // category => module => function gui 
        public const int FUNC_DIPLAY_RESOLUTION_ID = 0;
        public const int FUNC_SECONDSCREEN_ID = 1;
        public const int FUNC_SOUND_VOLUME_ID = 2;
        public const int FUNC_WLAN_ID = 3;
        public const int FUNC_NETPRIORITY_ID = 4;
        public const int FUNC_BLUETOOTH_ID = 5;
        public const int FUNC_TOUCHBPAD_ID = 6;
        public const int FUNC_FANMODE_ID = 7;
        public const int FUNC_ODDSPEEDCTRL_ID = 8;
        public const int FUNC_OSDCTRLID = 9;
        public const int FUNC_HOTKEYMAPCTR_ID = 10; 
        public const int FUNC_DIPLAY_BRIGHTNESS_ID = 11;
        public const int FUNC_ECOMODE_ID = 12;
        public const int FUNC_USBCHARGE_ID = 13;
        public const int FUNC_BATTERYLIFE_ID = 14;
        public const int FUNC_UACSETTING_ID = 15;
        public const int FUNC_FIREWALLSETTING_ID = 16;
        public const int FUNC_FASTBOOD_ID = 17;
        public const int FUNC_SOUND_MUTE_ID = 18;
        public const int FUNC_BATTERYLIFECHECKER_ID = 19;

        public const int FUNC_MAX_CNT = 20;

        public const int MAX_CATEGORY_CNT = 5;
        public const int MAX_MODULE_CNT = 12;
        public const int MAX_GUIDATA_CNT = 3;
        /// <summary>
        /// The row step of 183 is the 179-pixel tile height plus 4 pixels of gap, while the column
        /// step equals the 246-pixel tile width, so tiles in the same row touch.
        /// </summary>
        public const int ROW_HEIGHT = 183;
        public const int COLUMN_WIDTH = 246;
        
        // guicontrol normal size
        public const int MODULE_GUI_1X1_HEIGHT = 179;
        public const int MODULE_GUI_1X1_WIDTH = 246;

        public const int MODULE_GUI_1X2_HEIGHT = 179;
        public const int MODULE_GUI_1X2_WIDTH = 492;

        /// <summary>
        /// Two rows tall is 179 + 183 = 362, the same as GUI_GRID_HEIGHT, and double width is 2 ×
        /// 246 = 492.
        /// </summary>
        public const int MODULE_GUI_2X1_HEIGHT = 362;
        public const int MODULE_GUI_2X1_WIDTH = 246;

        public const int MODULE_GUI_2X2_HEIGHT = 362;
        public const int MODULE_GUI_2X2_WIDTH = 492;

        /// <summary>
        /// Starts at 1, which is the value the tile constructor stores in nCategoryGUIType.
        /// </summary>
        public const int GUITYPE_1_1 = 1;
        public const int GUITYPE_1_2 = 2;
        public const int GUITYPE_2_1 = 3;
        public const int GUITYPE_2_2 = 4;

        public const int GUI_GRID_HEIGHT = 362;
        /// <summary>
        /// 749 is three 246-pixel columns plus 11 pixels, and the right margins below are derived
        /// from it.
        /// </summary>
        public const int GUI_GRID_WIDTH = 749;
        
        /// <summary>
        /// Six rows by three columns, the shape of the tile's ModuleGUILyout array.
        /// </summary>
        public const int MAX_GUI_ROW = 6;
        public const int MAX_GUI_COLUMN = 3;

        public const int MARGIN_LEFT_COLUNM0 = 0;
        public const int MARGIN_LEFT_COLUNM1 = 246;
        public const int MARGIN_LEFT_COLUNM2 = 492;

        /// <summary>
        /// Each top margin is the row index times 183: 0, 183, 366 and 549.
        /// </summary>
        public const int MARGIN_TOP_ROW0 = 0;
        public const int MARGIN_TOP_ROW1 = 183;
        public const int MARGIN_TOP_ROW2 = 366;
        public const int MARGIN_TOP_ROW3 = 549;

        // size 1x1
        // menu margin 여백 갖도록 수정
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM0 = 503;
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM1 = 257;
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM2 = 11;

        public const int SIZE_1X1_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM1 = 246;
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM2 = 492;

        public const int SIZE_1X1_MARGIN_TOP_ROW0 = 0;
        public const int SIZE_1X1_MARGIN_TOP_ROW1 = 183;
        public const int SIZE_1X1_MARGIN_TOP_ROW2 = 366;
        public const int SIZE_1X1_MARGIN_TOP_ROW3 = 549;

        /// <summary>
        /// Bottom margins are zero for every row and size, so the height comes from the tile
        /// itself.
        /// </summary>
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW0 = 0;
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW1 = 0;
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW2 = 0;
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW3 = 0;
        // size 1x2
        // menu margin 여백 갖도록 수정
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM0 = 257;
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM1 = 11;
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM2 = -235;

        public const int SIZE_1X2_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM1 = 246;
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM2 = 492;

        public const int SIZE_1X2_MARGIN_TOP_ROW0 = 0;
        public const int SIZE_1X2_MARGIN_TOP_ROW1 = 183;
        public const int SIZE_1X2_MARGIN_TOP_ROW2 = 366;
        public const int SIZE_1X2_MARGIN_TOP_ROW3 = 549;

        public const int SIZE_1X2_MARGIN_BOTTOM_ROW0 = 0;
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW1 = 0;
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW2 = 0;
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW3 = 0;
        // size 2x1
        // menu margin 여백 갖도록 수정
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM0 = 503;
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM1 = 257;
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM2 = 11;

        public const int SIZE_2X1_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM1 = 246;
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM2 = 492;

        public const int SIZE_2X1_MARGIN_TOP_ROW0 = 0;
        public const int SIZE_2X1_MARGIN_TOP_ROW1 = 183;
        public const int SIZE_2X1_MARGIN_TOP_ROW2 = 366;
        public const int SIZE_2X1_MARGIN_TOP_ROW3 = 549;

        public const int SIZE_2X1_MARGIN_BOTTOM_ROW0 = 0;
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW1 = 0;
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW2 = 0;
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW3 = 0;
        // size 2x2

        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM0 = 257;
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM1 = 11;
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM2 = -235;

        public const int SIZE_2X2_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM1 = 246;
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM2 = 492;

        public const int SIZE_2X2_MARGIN_TOP_ROW0 = 0;
        public const int SIZE_2X2_MARGIN_TOP_ROW1 = 183;
        public const int SIZE_2X2_MARGIN_TOP_ROW2 = 366;
        public const int SIZE_2X2_MARGIN_TOP_ROW3 = 549;

        public const int SIZE_2X2_MARGIN_BOTTOM_ROW0 = 0;
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW1 = 0;
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW2 = 0;
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW3 = 0;
    }
}
