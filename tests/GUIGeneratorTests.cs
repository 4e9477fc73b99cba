/*
 * Builds tile layouts the way the main window does and checks GUIGenerator's public arrays.
 * MainPage fills the category order and tile types, then runs GetMainGUIMatrix. Afterwards the
 * matrix, each category's row and column (columns 0 and 1 of aMainGUIDataArray) and the grid
 * height can be read. The margin methods are private, so they are reached by reflection.
 */
using System.Reflection;
using LG_Control_Center;
using Xunit;

namespace Tests
{
    // The tile layout as the main window drives GUIGenerator: it fills the category (or module)
    // order and each tile's type, then asks for the matrix, the grid height and the margins.
    public class GUIGeneratorTests
    {
        /// <summary>
        /// Tile types as ints, the form in which the data arrays store them.
        /// </summary>
        const int T1x1 = (int)ModuleBase.EM_GUI.VERTICAL_1X1, T2x1 = (int)ModuleBase.EM_GUI.VERTICAL_2X1,
            T1x2 = (int)ModuleBase.EM_GUI.VERTICAL_1X2, TBig = (int)ModuleBase.EM_GUI.BIG;

        /// <summary>
        /// Takes pairs of category index and tile type. The type goes into column 2 of that
        /// category's data row, and the category count is raised once per pair.
        /// </summary>
        static GUIGenerator MainPage(params int[] categoryAndType)
        {
            var gen = new GUIGenerator();
            for (int i = 0; i < categoryAndType.Length / 2; i++)
            {
                gen.aMainCategoryIndex[i] = categoryAndType[2 * i];
                gen.aMainGUIDataArray[categoryAndType[2 * i], 2] = categoryAndType[2 * i + 1];
                gen.nMainCategoryCnt++;
            }
            gen.GetMainGUIMatrix();
            return gen;
        }

        /// <summary>
        /// Returns left, top, right and bottom in that order; only the bottom margin also needs the
        /// grid height. A wrong method name makes GetMethod return null, and the call then throws.
        /// </summary>
        static int[] Margin(GUIGenerator gen, int type, int row, int column, int height)
        {
            int Call(string name, params object[] args) =>
                (int)typeof(GUIGenerator).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gen, args);
            return new[] { Call("GetMarginLeft", type, column), Call("GetMarginTop", type, row),
                Call("GetMarginRight", type, column), Call("GetMarginBottom", type, row, height) };
        }

        [Fact]
        public void MainPage_PlacesTilesFirstFitAndWraps()
        {
            // Expected on the three-column grid: the big tile 0 takes the 2x2 block at the top
            // left and category 1 fills row 0, column 2. The 1x2 tile 3 takes the first free cell,
            // row 1, column 2, and runs down into row 2. The 2x1 tile 4 wraps to row 2, columns 0
            // and 1. A -1 marks an empty cell.
            var gen = MainPage(0, TBig, 1, T1x1, 3, T1x2, 4, T2x1);

            Assert.Equal(new[,] { { 0, 0, 1 }, { 0, 0, 3 }, { 4, 4, 3 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } }, gen.aMainGUIMatrix);
            Assert.Equal(new[] { 1, 2 }, new[] { gen.aMainGUIDataArray[3, 0], gen.aMainGUIDataArray[3, 1] });
            Assert.Equal(new[] { 2, 0 }, new[] { gen.aMainGUIDataArray[4, 0], gen.aMainGUIDataArray[4, 1] });
            // Heights step by 183 per row, a 179 tile plus a 4 gap: the three used rows give 366 +
            // 179 = 545.
            Assert.Equal(545, gen.GetMaxMainGridHeight());
        }

        [Fact]
        public void MainPage_GridHeightAndUnplacedTiles()
        {
            // Even a single row of 1x1 tiles gives 362, the height of two rows.
            Assert.Equal(362, MainPage(0, T1x1, 4, T1x1).GetMaxMainGridHeight());
            // Big, 1x2, 2x1 and then 1x2 fill four rows, 549 + 179 = 728.
            Assert.Equal(728, MainPage(0, TBig, 1, T1x2, 3, T2x1, 4, T1x2).GetMaxMainGridHeight());

            // Four big tiles: the third lands at row 4, columns 0 and 1; the fourth no longer fits
            // in six rows and keeps -1 as its row, while the height reaches 1094.
            var full = MainPage(0, TBig, 1, TBig, 2, TBig, 3, TBig);
            Assert.Equal(new[] { 4, 0 }, new[] { full.aMainGUIDataArray[2, 0], full.aMainGUIDataArray[2, 1] });
            Assert.Equal(-1, full.aMainGUIDataArray[3, 0]);
            Assert.Equal(1094, full.GetMaxMainGridHeight());

            // Type 0 is not placed: its row stays -1 and the matrix's first cell stays empty.
            var gen = MainPage(2, 0);
            Assert.Equal(-1, gen.aMainGUIDataArray[2, 0]);
            Assert.Equal(-1, gen.aMainGUIMatrix[0, 0]);
        }

        [Fact]
        public void Margins_FollowColumnRowTypeAndGridHeight()
        {
            var gen = new GUIGenerator();
            // Columns are 246 apart and rows 183 apart; the right margin is the width left over,
            // and the bottom margin is the grid height minus the tile's lower edge. For example, a
            // 1x1 tile in column 2 leaves 11 on the right, while a big tile in the same column
            // overhangs by 235.
            Assert.Equal(new[] { 492, 0, 11, 545 - 179 }, Margin(gen, T1x1, 0, 2, 545));
            Assert.Equal(new[] { 246, 183, 11, 545 - 362 }, Margin(gen, T2x1, 1, 1, 545));
            Assert.Equal(new[] { 0, 366, 503, 728 - 728 }, Margin(gen, T1x2, 2, 0, 728));
            Assert.Equal(new[] { 492, 549, -235, 911 - 911 }, Margin(gen, TBig, 3, 2, 911));
            Assert.Equal(new[] { 246, 915, 257, 1094 - 1094 }, Margin(gen, T1x1, 5, 1, 1094));
            // Row 6 and column 3 lie outside the grid, and type 0 gets -1 too; all four margins
            // come back -1.
            Assert.Equal(new[] { -1, -1, -1, -1 }, Margin(gen, T1x1, 6, 3, 1094));
            Assert.Equal(new[] { -1, -1, -1, -1 }, Margin(gen, 0, 0, 0, 362));
        }

        [Fact]
        public void CategoryPage_WrapsWideTilesEarlierAndPlacesWebcam()
        {
            // Category 0's modules in the order 1, 22, 9, 7. Expected: 22 beside 1 in row 0, the
            // 2x1 module 9 starting row 1 and the big module 7 at row 2. Column 2 stays empty in
            // rows 0 and 1, and the four rows give 728.
            var gen = new GUIGenerator();
            int[] modules = { 1, 22, 9, 7 };
            int[] types = { T1x1, T1x1, T2x1, TBig };
            for (int i = 0; i < modules.Length; i++)
            {
                gen.aModuleGUIDataArray[0, modules[i], 2] = types[i];
                gen.aModuleIndex[0, i] = modules[i];
                gen.nModuleCnt[0]++;
            }
            gen.GetModuleGUIMatrix(0);

            Assert.Equal(new[] { 0, 1 }, new[] { gen.aModuleGUIDataArray[0, 22, 0], gen.aModuleGUIDataArray[0, 22, 1] });
            Assert.Equal(new[] { 1, 0 }, new[] { gen.aModuleGUIDataArray[0, 9, 0], gen.aModuleGUIDataArray[0, 9, 1] });
            Assert.Equal(new[] { 2, 0 }, new[] { gen.aModuleGUIDataArray[0, 7, 0], gen.aModuleGUIDataArray[0, 7, 1] });
            Assert.Equal(-1, gen.aModuleGUIMatrix[0, 0, 2]);
            Assert.Equal(-1, gen.aModuleGUIMatrix[0, 1, 2]);
            Assert.Equal(728, gen.GetMaxModuleGridHeight(0));
        }
    }
}
