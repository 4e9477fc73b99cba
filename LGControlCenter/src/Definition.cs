/*
 * Holds the shared numeric constants for the control center as compile-time values. They cover
 * return codes, the slot indices of a per-module GUI data entry, category and per-category module
 * IDs, a flat function-ID range, module tile sizes and the pixel offsets of a three-column page
 * grid. The category code shown later compares each child module's Update and Destroy result
 * against RESULT_FAIL and reports RESULT_SUCCESS only when none failed. Tile sizes and crop
 * margins are all built from COLUMN_WIDTH, ROW_HEIGHT and GUI_GRID_WIDTH, so changing one of these
 * moves every offset derived from it.
 */
using LGDeviceCtrlLib;
using System;

namespace LG_Control_Center
{
    /// <summary>
    /// Const fields are copied into each use at compile time, so code in other assemblies keeps the
    /// old values until it is rebuilt.
    /// </summary>
    static class Definition
    {
        /*------------------------------------------------------------------------------------------
         * Valuem define
         *----------------------------------------------------------------------------------------*/
        public const int NO_MATRIX_ITEM = (-1);
        /// <summary>
        /// RESULT_FAIL has the same value as NO_MATRIX_ITEM. WinSecurityCategory checks only for
        /// equality with RESULT_FAIL, so any other return value from a child module, not just
        /// RESULT_SUCCESS, counts as success.
        /// </summary>
        public const int RESULT_FAIL = -1;
        public const int RESULT_SUCCESS = 0;

        /// <summary>
        /// ROW, COLUNM and GUITYPE are positions 0 to 2 in one GUI data entry, three slots in all,
        /// which matches MAX_GUIDATA_CNT. The GUITYPE slot holds one of the GUITYPE_x_y values
        /// below.
        /// </summary>
        public const int ROW = 0;  
        public const int COLUNM = 1;
        public const int GUITYPE = 2;

        /// <summary>
        /// The category IDs run from 0 to 4 with no gaps, five values in all, which matches
        /// MAX_CATEGORY_CNT.
        /// </summary>
        public const int DEVICESETTING_CATEGORY_ID = 0;
        public const int POWERSETTING_CATEGORY_ID = 1;
        public const int SMARTON_CATEGORY_ID = 2;
        public const int SECURITY_CATEGORY_ID = 3;
        public const int SYSTEMINFO_CATEGORY_ID = 4;


        /// <summary>
        /// Module IDs start again in each category: 1 means SECONDSCREEN here, USBCHARGE under
        /// power setting and UACSETTING under security. A module ID therefore does not identify a
        /// module unless its category is also known.
        /// </summary>
        public const int DIPLAYSETTING_MODULE_ID = 0;
        public const int SECONDSCREEN_MODULE_ID = 1;
        public const int VOLUME_MODULE_ID = 2;
        public const int WIRELESSPWR_MODULE_ID = 3;
        public const int TOUCHSCREEN_MODULE_ID = 4;
        public const int BACKLITKEYBOARD_ID = 5;
        public const int TOUCHBPAD_MODULE_ID = 6;
        public const int FANMODE_MODULE_ID = 7;
        public const int ODDSPEEDCTRL_MODULE_ID = 8;
        public const int LGHOTKEYLOCK_MODULE_ID = 9;
        public const int DISPCOLORSETTING_MODULE_ID = 10;
        public const int AIRPLANEMODE_MODULE_ID = 11;
        /// <summary>
        /// Webcam and hotkey-map IDs lie outside the 0 to 11 run used by the other device-setting
        /// modules. The webcam value 22 is the same number as FUNC_WEBCAMSETTING_ID.
        /// </summary>
        public const int WEBCAMSETTING_MODULE_ID = 22;

        public const int HOTKEYMAPCTRL_MODULE_ID = 23;

        /// <summary>
        /// Power-setting module IDs run from 0 to 5, with TYPE_C_CHARGE_ID as the last one.
        /// </summary>
        public const int POWERPLAN_MODULE_ID = 0;
        public const int USBCHARGE_MODULE_ID = 1;
        public const int BATTERYLIFE_MODULE_ID = 2;
        public const int BATTERYLIFECHECKER_ID = 3;
        public const int ECOMODE_ID = 4;

        public const int TYPE_C_CHARGE_ID = 5;

        /// <summary>
        /// Security module IDs are only 1 and 2.
        /// </summary>
        public const int UACSETTING_MODULE_ID = 1;
        public const int FIREWALLSETTING_MODULE_ID = 2;

        /* functions which managing global matrix */
        public const int FUNC_DIPLAY_RESOLUTION_ID = 0;
        /// <summary>
        /// Function IDs 0 to 9 have the same values and order as device-setting module IDs 0 to 9.
        /// After that the two sets part: DISPCOLORSETTING is module 10 but function 23, and
        /// AIRPLANE is module 11 but function 21.
        /// </summary>
        public const int FUNC_SECONDSCREEN_ID = 1;
        public const int FUNC_SOUND_VOLUME_ID = 2;

        public const int FUNC_WIRELESSPWR_ID = 3;
        public const int FUNC_TOUCHSCREEN_ID = 4;
        public const int FUNC_BACKLITKEYBOARD_ID = 5;
        public const int FUNC_TOUCHBPAD_ID = 6;
        public const int FUNC_FANMODE_ID = 7;
        public const int FUNC_ODDSPEEDCTRL_ID = 8;
        public const int FUNC_LGHOTKEYLOCKID = 9;

        /// <summary>
        /// The Type-C charge function is 10, while its power-setting module ID is 5. Function IDs
        /// and power-setting module IDs are separate numberings.
        /// </summary>
        public const int FUNC_TYPECCHARGE_ID = 10;

        public const int FUNC_DIPLAY_BRIGHTNESS_ID = 11;
        public const int FUNC_ECOMODE_ID = 12;
        public const int FUNC_USBCHARGE_ID = 13;
        public const int FUNC_BATTERYLIFE_ID = 14;
        public const int FUNC_UACSETTING_ID = 15;
        public const int FUNC_FIREWALLSETTING_ID = 16;

        public const int FUNC_SMARTON_ID = 17;

        public const int FUNC_SOUND_MUTE_ID = 18;

        public const int FUNC_BATTERYLIFECHECKER_ID = 19;
        public const int FUNC_POWERPLAN_ID = 20;
        public const int FUNC_AIRPLANE_ID = 21;
        public const int FUNC_WEBCAMSETTING_ID = 22;
        public const int FUNC_DISPCOLORSETTING_ID = 23;

        /// <summary>
        /// Function IDs 0 to 23 are all distinct and leave no gaps, so FUNC_MAX_CNT is one past the
        /// highest ID. A new function ID must take 24 and raise this count.
        /// </summary>
        public const int FUNC_MAX_CNT = 24;
        //------------------------------------------------------------------------------------
        public const int MAX_CATEGORY_CNT = 5;
        /// <summary>
        /// Device-setting module IDs 0 to 11 give twelve values, which is the same as this count.
        /// </summary>
        public const int MAX_MODULE_CNT = 12;
        public const int MAX_GUIDATA_CNT = 3;

        /* PageCanvas Size*/
        public const int ROW_HEIGHT = 183;
        /// <summary>
        /// Column left offsets are 0, 246 and 492. A right crop margin is GUI_GRID_WIDTH minus the
        /// left offset minus the tile width. For one-column tiles (1x1 and 2x1) this gives
        /// 749-0-246=503, 257 and 11 for columns 0, 1 and 2.
        /// </summary>
        public const int COLUMN_WIDTH = 246;

        /* Module GUI푯 */
        public const int MODULE_GUI_1X1_HEIGHT = 179;
        /// <summary>
        /// 240+2+2+2 is 246, exactly COLUMN_WIDTH, so a 1x1 tile fills its column's width. Its
        /// height of 179 is 4 pixels less than ROW_HEIGHT.
        /// </summary>
        public const int MODULE_GUI_1X1_WIDTH = (240+2+2+2);

        /* Module GUI푯 */
        public const int MODULE_GUI_1X2_HEIGHT = MODULE_GUI_1X1_HEIGHT;
        /// <summary>
        /// 492 is two columns of 246, while the height stays one row. With this width the right
        /// crop margin is 749-0-492=257 at column 0 and 749-246-492=11 at column 1.
        /// </summary>
        public const int MODULE_GUI_1X2_WIDTH = 492;

        /* Module GUI푯 */
        public const int MODULE_GUI_2X1_HEIGHT = 362;
        /// <summary>
        /// 362 is two rows (366) minus the same 4 pixels a 1x1 tile leaves out. It also equals
        /// GUI_GRID_HEIGHT.
        /// </summary>
        public const int MODULE_GUI_2X1_WIDTH = MODULE_GUI_1X1_WIDTH;

        /* Module GUI푯 */
        public const int MODULE_GUI_2X2_HEIGHT = MODULE_GUI_2X1_HEIGHT;
        /// <summary>
        /// A 2x2 tile is two columns wide (492) and two rows high (362). It shares its width with
        /// the 1x2 tile and its height with the 2x1 tile.
        /// </summary>
        public const int MODULE_GUI_2X2_WIDTH = 492;
        

        /* GUI Type */
        public const int GUITYPE_1_1 = 1;
        /// <summary>
        /// The first number in each GUI type name is rows and the second is columns, matching the
        /// MODULE_GUI sizes: GUITYPE_1_2 is one row high and two columns wide. The values run from
        /// 1 to 4, so 0 in the GUITYPE slot is none of them.
        /// </summary>
        public const int GUITYPE_1_2 = 2;
        public const int GUITYPE_2_1 = 3;
        public const int GUITYPE_2_2 = 4;


        /* 2Yǥ 0px */
        public const int GUI_GRID_HEIGHT = 362;
        /* 2Xǥ 0px */
        public const int GUI_GRID_WIDTH = 749;

        /* 6x2GUIǥ TOPMARGIN   */
        public const int MAX_GUI_ROW = 6;
        /* 6x2GUIǥ XMARGIN */
        public const int MAX_GUI_COLUMN = 3;

        /* COLUMN0  */
        public const int MARGIN_LEFT_COLUNM0 = 0;

        /* COLUMN1  */
        public const int MARGIN_LEFT_COLUNM1 = (MARGIN_LEFT_COLUNM0 + COLUMN_WIDTH); //246

        /* COLUMN2  */
        public const int MARGIN_LEFT_COLUNM2 = (MARGIN_LEFT_COLUNM1 + COLUMN_WIDTH); //492

        /* ROW0  */
        public const int MARGIN_TOP_ROW0 = 0;

        /* ROW1  */
        public const int MARGIN_TOP_ROW1 = (MARGIN_TOP_ROW0 + ROW_HEIGHT); // 183

        /* ROW2  */
        public const int MARGIN_TOP_ROW2 = (MARGIN_TOP_ROW1 + ROW_HEIGHT); // 366

        /* ROW3  */
        public const int MARGIN_TOP_ROW3 = (MARGIN_TOP_ROW2 + ROW_HEIGHT); // 549

        /* 1x1 Crop Ǵ */
        /* COLUMN0 Xǥ */
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM0 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM0 - COLUMN_WIDTH);

        /* COLUMN1 Xǥ */
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM1 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM1 - COLUMN_WIDTH);

        /* COLUMN2 Xǥ */
        public const int SIZE_1X1_MARGIN_RIGHT_COLUNM2 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM2 - COLUMN_WIDTH);

        /* COLUMN0 Xǥ */
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM0 = MARGIN_LEFT_COLUNM0;

        /* COLUMN1 Xǥ */
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM1 = MARGIN_LEFT_COLUNM1;

        /* COLUMN2 Xǥ */
        public const int SIZE_1X1_MARGIN_LEFT_COLUNM2 = MARGIN_LEFT_COLUNM2;

        /* ROW0 Yǥ */
        public const int SIZE_1X1_MARGIN_TOP_ROW0 = MARGIN_TOP_ROW0;

        /* ROW1 Yǥ */
        public const int SIZE_1X1_MARGIN_TOP_ROW1 = MARGIN_TOP_ROW1;

        /* ROW2 Yǥ */
        public const int SIZE_1X1_MARGIN_TOP_ROW2 = MARGIN_TOP_ROW2;

        /* ROW3 Yǥ  */
        public const int SIZE_1X1_MARGIN_TOP_ROW3 = MARGIN_TOP_ROW3;

        /* ROW0 Yǥ */
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW0 = 0;

        /* ROW1 Yǥ */
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW1 = 0;

        /* ROW2 Yǥ */
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW2 = 0;

        /* ROW3 Yǥ  */
        public const int SIZE_1X1_MARGIN_BOTTOM_ROW3 = 0;


        /* 1x2 Crop Ǵ  0728 (RIGHT-ø, LEFT+) */
        /* COLUMN0 Xǥ */
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM0 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM0 - MODULE_GUI_1X2_WIDTH);

        /* COLUMN1 Xǥ */
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM1 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM1 - MODULE_GUI_1X2_WIDTH);

        /* COLUMN2 Xǥ */
        public const int SIZE_1X2_MARGIN_RIGHT_COLUNM2 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM2 - MODULE_GUI_1X2_WIDTH);

        /* COLUMN0 Xǥ */
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM0 = MARGIN_LEFT_COLUNM0;

        /* COLUMN1 Xǥ */
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM1 = MARGIN_LEFT_COLUNM1;

        /* COLUMN2 Xǥ */
        public const int SIZE_1X2_MARGIN_LEFT_COLUNM2 = MARGIN_LEFT_COLUNM2;

        /* ROW0 Yǥ */
        public const int SIZE_1X2_MARGIN_TOP_ROW0 = MARGIN_TOP_ROW0;

        /* ROW1 Yǥ */
        public const int SIZE_1X2_MARGIN_TOP_ROW1 = MARGIN_TOP_ROW1;

        /* ROW2 Yǥ */
        public const int SIZE_1X2_MARGIN_TOP_ROW2 = MARGIN_TOP_ROW2;

        /* ROW3 Yǥ  */
        public const int SIZE_1X2_MARGIN_TOP_ROW3 = MARGIN_TOP_ROW3;

        /* ROW0 Yǥ */
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW0 = 0;

        /* ROW1 Yǥ */
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW1 = 0;

        /* ROW2 Yǥ */
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW2 = 0;

        /* ROW3 Yǥ  */
        public const int SIZE_1X2_MARGIN_BOTTOM_ROW3 = 0;



        /* 2x1 Crop Ǵ*/
        /* COLUMN0 Xǥ */
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM0 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM0 - COLUMN_WIDTH);

        /* COLUMN1 Xǥ */
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM1 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM1 - COLUMN_WIDTH);

        /* COLUMN2 Xǥ */
        public const int SIZE_2X1_MARGIN_RIGHT_COLUNM2 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM2 - COLUMN_WIDTH);

        /* COLUMN0 Xǥ */
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM0 = MARGIN_LEFT_COLUNM0;

        /* COLUMN1 Xǥ */
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM1 = MARGIN_LEFT_COLUNM1;

        /* COLUMN2 Xǥ */
        public const int SIZE_2X1_MARGIN_LEFT_COLUNM2 = MARGIN_LEFT_COLUNM2;

        /* ROW0 Yǥ */
        public const int SIZE_2X1_MARGIN_TOP_ROW0 = MARGIN_TOP_ROW0;

        /* ROW1 Yǥ */
        public const int SIZE_2X1_MARGIN_TOP_ROW1 = MARGIN_TOP_ROW1;

        /* ROW2 Yǥ */
        public const int SIZE_2X1_MARGIN_TOP_ROW2 = MARGIN_TOP_ROW2;

        /* ROW3 Yǥ  */
        public const int SIZE_2X1_MARGIN_TOP_ROW3 = MARGIN_TOP_ROW3;

        /* ROW0 Yǥ */
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW0 = 0;

        /* ROW1 Yǥ */
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW1 = 0;

        /* ROW2 Yǥ */
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW2 = 0;

        /* ROW3 Yǥ  */
        public const int SIZE_2X1_MARGIN_BOTTOM_ROW3 = 0;


        /* 2x2 Crop Ǵ0728(RIGHT-ø, LEFT+) */
        /* COLUMN0 Xǥ */
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM0 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM0 - MODULE_GUI_2X2_WIDTH);

        /* COLUMN1 Xǥ */
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM1 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM1 - MODULE_GUI_2X2_WIDTH);

        /* COLUMN2 Xǥ*/
        public const int SIZE_2X2_MARGIN_RIGHT_COLUNM2 = (GUI_GRID_WIDTH - MARGIN_LEFT_COLUNM2 - MODULE_GUI_2X2_WIDTH);

        /* COLUMN0 Xǥ */
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM0 = MARGIN_LEFT_COLUNM0;

        /* COLUMN1 Xǥ */
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM1 = MARGIN_LEFT_COLUNM1;

        /* COLUMN2 Xǥ */
        public const int SIZE_2X2_MARGIN_LEFT_COLUNM2 = MARGIN_LEFT_COLUNM2;

        /* ROW0 Yǥ */
        public const int SIZE_2X2_MARGIN_TOP_ROW0 = MARGIN_TOP_ROW0;

        /* ROW1 Yǥ*/
        public const int SIZE_2X2_MARGIN_TOP_ROW1 = MARGIN_TOP_ROW1;

        /* ROW2 Yǥ */
        public const int SIZE_2X2_MARGIN_TOP_ROW2 = MARGIN_TOP_ROW2;

        /* ROW3 Yǥ  */
        public const int SIZE_2X2_MARGIN_TOP_ROW3 = MARGIN_TOP_ROW3;

        /* ROW0 Yǥ */
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW0 = 0;

        /* ROW1 Yǥ */
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW1 = 0;

        /* ROW2 Yǥ */
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW2 = 0;

        /* ROW3 Yǥ  */
        public const int SIZE_2X2_MARGIN_BOTTOM_ROW3 = 0;
    }
}
