/*
 * Holds the integer constants that the tile dashboard code shares: result codes, slot indices,
 * category and module identifiers, and the fixed pixel grid that places 272 by 201 tiles. Nothing
 * here is computed at run time. Positions are multiples of the tile size, so column n starts at n
 * × 272 and row n at n × 201, inside a grid 816 wide (three columns of 272). The
 * WinSecurityCategory control reads the result codes, the security module IDs and the empty-slot
 * marker from here.
 */
namespace LG_Control_Center.WinSecurityCategory
{
    static class Definition
    {

        /// <summary>
        /// result code : general
        /// </summary>
        public const int NO_MATRIX_ITEM = -1;
        /// <summary>
        /// RESULT_FAIL has the same value, -1, as NO_MATRIX_ITEM, so a failed result and an
        /// empty-slot marker compare equal and can be told apart only by where the value came from.
        /// </summary>
        public const int RESULT_FAIL = -1;
        public const int RESULT_SUCCESS = 0;

        /// <summary>
        /// GUI : info
        /// </summary>
        public const int ROW = 0;
        /// <summary>
        /// ROW, COLUNM and GUITYPE are the positions 0, 1 and 2, three in all, the same count as
        /// MAX_GUIDATA_CNT.
        /// </summary>
        public const int COLUNM = 1;
        public const int GUITYPE = 2;

        /// <summary>
        /// Category : GUI
        /// </summary>
        public const int DEVICESETTING_CATEGORY_ID = 0;
        /// <summary>
        /// Category IDs run from 0 to 4, five values, the same count as MAX_CATEGORY_CNT.
        /// </summary>
        public const int POWERSETTING_CATEGORY_ID = 1;
        public const int FASTBOOT_CATEGORY_ID = 2;
        public const int SECURITY_CATEGORY_ID = 3;
        public const int SYSTEMINFO_CATEGORY_ID = 4;

        /// <summary>
        /// module : GUI
        /// </summary>

        public const int DIPLAYSETTING_MODULE_ID = 0;
        /// <summary>
        /// Module IDs restart inside each category: the device-setting modules use 0 to 10, the
        /// power modules below reuse 0 to 2, and the security modules reuse 1 and 2, so an ID
        /// identifies a module only together with its category.
        /// </summary>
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

        public const int ECOMODE_MODULE_ID = 0;
        public const int USBCHARGE_MODULE_ID = 1;
        public const int BATTERYLIFE_MODULE_ID = 2;

        /// <summary>
        /// These two IDs are the ones the security tile's GetIconImage switches on; any other ID
        /// gets no icon there.
        /// </summary>
        public const int UACSETTING_MODULE_ID = 1;
        public const int FIREWALLSETTING_MODULE_ID = 2;
        /// <summary>
        /// GUI : Layout
        /// </summary>
        public const int MAX_CATEGORY_CNT = 5;
        public const int MAX_MODULE_CNT = 12;
        public const int MAX_GUIDATA_CNT    = 3;
        
        public const int ROW_HEIGHT = 201;       // 엘레멘트 사이즈... 고정값
        public const int COLUMN_WIDTH = 272;    // 엘레멘트 사이즈... 고정값

        /// <summary>
        /// Widths are whole multiples of the tile width, so 1X2 is 2 × 272 = 544 wide. The two-row
        /// types use a height of 397, the same value as GUI_GRID_HEIGHT.
        /// </summary>
        public const int MODULE_GUI_1X1_HEIGHT = 201;
        public const int MODULE_GUI_1X1_WIDTH = 272;
        public const int MODULE_GUI_1X2_HEIGHT = 201;
        public const int MODULE_GUI_1X2_WIDTH = 544;
        public const int MODULE_GUI_2X1_HEIGHT = 397;
        public const int MODULE_GUI_2X1_WIDTH = 272;
        public const int MODULE_GUI_2X2_HEIGHT = 397;
        public const int MODULE_GUI_2X2_WIDTH = 544;

        /// <summary>
        /// GUITYPE codes start at 1 and name rows by columns, so GUITYPE_2_1 = 3 is two rows tall
        /// and one column wide, matching MODULE_GUI_2X1_HEIGHT 397 and MODULE_GUI_2X1_WIDTH 272.
        /// </summary>
        public const int GUITYPE_1_1 = 1;
        public const int GUITYPE_1_2 = 2;
        public const int GUITYPE_2_1 = 3;
        public const int GUITYPE_2_2 = 4;

        public const int  GUI_GRID_HEIGHT = 397;    // 카테고리별 전체 GUI 높이
        public const int GUI_GRID_WIDTH = 816;     // 카테고리별 전체 GUI 폭

        /// <summary>
        /// A category holds at most six rows and three columns of tiles; the security tile's
        /// ModuleGUILyout table has the same 6 × 3 shape.
        /// </summary>
        public const int MAX_GUI_ROW = 6;      // 카테고리별 세로 최대 갯수
        public const int MAX_GUI_COLUMN = 3;   // 카테고리별 가로 최대 갯수

        public const int MARGIN_LEFT_COLUNM0 = 0;
        public const int MARGIN_LEFT_COLUNM1 = 272;
        public const int MARGIN_LEFT_COLUNM2 = 544;

        /// <summary>
        /// Each top offset is the row number times ROW_HEIGHT, so row 3 starts at 3 × 201 = 603.
        /// </summary>
        public const int MARGIN_TOP_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int MARGIN_TOP_ROW1 = 201;    // 엘레멘트 사이즈... 고정값
        public const int MARGIN_TOP_ROW2 = 402;    // 엘레멘트 사이즈... 고정값
        public const int MARGIN_TOP_ROW3 = 603;    // 엘레멘트 사이즈... 고정값

        /// <summary>
        /// 1x1 모듈
        /// </summary>

        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM0 = 544;
        /// <summary>
        /// Each right margin is what remains of the 816-pixel grid after the left margin and the
        /// tile width; for column 1 that is 816 − 272 − 272 = 272.
        /// </summary>
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM1 = 272;
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM2 = 0;

        public const int SIZE_1X1_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM1 = 272;
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM2 = 544;

        public const int SIZE_1X1_MARGIN_TOP_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X1_MARGIN_TOP_ROW1 = 201;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X1_MARGIN_TOP_ROW2 = 402;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X1_MARGIN_TOP_ROW3 = 603;    // 엘레멘트 사이즈... 고정값

        /// <summary>
        /// Bottom margins are 0 for every row and size, so vertical placement depends only on the
        /// top margin and the fixed height.
        /// </summary>
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW1 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW2 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW3 = 0;    // 엘레멘트 사이즈... 고정값


        /// <summary>
        /// 1x2 모듈
        /// </summary>

        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM0 = 272;
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM1 = 0;
        /// <summary>
        /// For a 1X2 module in column 2, the same sum gives 816 − 544 − 544 = −272. This negative
        /// right margin lets the wide tile reach past the grid's right edge.
        /// </summary>
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM2 = -272;

        public const int SIZE_1X2_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM1 = 272;
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM2 = 544;

        public const int SIZE_1X2_MARGIN_TOP_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X2_MARGIN_TOP_ROW1 = 201;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X2_MARGIN_TOP_ROW2 = 402;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X2_MARGIN_TOP_ROW3 = 603;    // 엘레멘트 사이즈... 고정값

        public const int SIZE_1X2_MARGIN_BOTTOM_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW1 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW2 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW3 = 0;    // 엘레멘트 사이즈... 고정값


        /// <summary>
        /// 2x1 모듈
        /// </summary>

        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM0 = 544;
        /// <summary>
        /// 2X1 modules are one column wide, so their left and right margins repeat the 1X1 values;
        /// only the height differs.
        /// </summary>
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM1 = 272;
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM2 = 0;

        public const int SIZE_2X1_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM1 = 272;
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM2 = 544;

        public const int SIZE_2X1_MARGIN_TOP_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X1_MARGIN_TOP_ROW1 = 201;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X1_MARGIN_TOP_ROW2 = 402;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X1_MARGIN_TOP_ROW3 = 603;    // 엘레멘트 사이즈... 고정값

        public const int SIZE_2X1_MARGIN_BOTTOM_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW1 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW2 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW3 = 0;    // 엘레멘트 사이즈... 고정값


        /// <summary>
        /// 2x2 모듈
        /// </summary>

        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM0 = 272;
        /// <summary>
        /// 2X2 modules are two columns wide, so their right margins repeat the 1X2 values,
        /// including −272 in column 2.
        /// </summary>
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM1 = 0;
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM2 = -272;

        public const int SIZE_2X2_MARGIN_LEFT_COLUNM0 = 0;
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM1 = 272;
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM2 = 544;

        public const int SIZE_2X2_MARGIN_TOP_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X2_MARGIN_TOP_ROW1 = 201;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X2_MARGIN_TOP_ROW2 = 402;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X2_MARGIN_TOP_ROW3 = 603;    // 엘레멘트 사이즈... 고정값

        public const int SIZE_2X2_MARGIN_BOTTOM_ROW0 = 0;       // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW1 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW2 = 0;    // 엘레멘트 사이즈... 고정값
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW3 = 0;    // 엘레멘트 사이즈... 고정값

    }
}
