namespace LG_Control_Center
{
    /// <summary>
    /// Category identifiers and tile types for GUIGenerator. EM_GUI values are the
    /// nModuleGUIType / nCategoryGUIType codes the controls carry: a 2x1 tile spans two columns
    /// (GUITYPE_1_2), a 1x2 tile two rows (GUITYPE_2_1).
    /// </summary>
    static class ModuleBase
    {
        public enum EM_CATEGORY
        {
            DEVICESETTING = Definition.DEVICESETTING_CATEGORY_ID,
            POWERSETTING = Definition.POWERSETTING_CATEGORY_ID,
            SMARTON = Definition.SMARTON_CATEGORY_ID,
            SECURITY = Definition.SECURITY_CATEGORY_ID,
            SYSTEMINFO = Definition.SYSTEMINFO_CATEGORY_ID,
            COUNT = Definition.MAX_CATEGORY_CNT
        }

        public enum EM_GUI
        {
            VERTICAL_1X1 = Definition.GUITYPE_1_1,
            VERTICAL_2X1 = Definition.GUITYPE_1_2,
            VERTICAL_1X2 = Definition.GUITYPE_2_1,
            BIG = Definition.GUITYPE_2_2
        }
    }
}
