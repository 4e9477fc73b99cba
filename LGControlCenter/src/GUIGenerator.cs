/*
 * Lays out tiles on a grid of 6 rows by 3 columns and turns each tile's cell into pixel margins.
 * Category tiles use the main grid, and each category's module tiles use that category's own grid;
 * both grids hold -1 for free cells and an ID for taken ones. The caller fills the ID lists, the
 * counts and each ID's layout type, then calls a Get...GUIMatrix method, which places tiles
 * first-fit and records their row and column. GetMax...GridHeight then derives the height from the
 * occupied rows, and the Get...GUIMargin methods convert a tile's type, row and column into a
 * Thickness relative to that height.
 */
using System;

namespace LG_Control_Center
{
	class GUIGenerator
	{
		public int[] aIsGUILoaded = new int[(int)ModuleBase.EM_CATEGORY.COUNT]; //initial value: -1, loaded: 0, hidden: 1
		/// <summary>
		/// Category IDs in display order. GetMainGUIMatrix reads the first nMainCategoryCnt entries
		/// and skips any still -1.
		/// </summary>
		public int[] aMainCategoryIndex = new int[(int)ModuleBase.EM_CATEGORY.COUNT];
		/// <summary>
		/// Module IDs per category in display order, with up to 12 slots and -1 for empty;
		/// GetModuleGUIMatrix reads the first nModuleCnt[category] slots.
		/// </summary>
		public int[,] aModuleIndex = new int[(int)ModuleBase.EM_CATEGORY.COUNT, 12];
		public int nMainCategoryCnt;
		/// <summary>
		/// Indexed by category ID. Index 0 receives the placed row and index 1 the column (both -1
		/// until placed); index 2 is the layout type, which the caller must set before placement.
		/// </summary>
		public int[,] aMainGUIDataArray = new int[(int)ModuleBase.EM_CATEGORY.COUNT, 3]; //PosX, PosY, Type
		/// <summary>
		/// Same layout as aMainGUIDataArray, per category and module ID, so the middle dimension
		/// must cover every module ID used.
		/// </summary>
		public int[,,] aModuleGUIDataArray = new int[(int)ModuleBase.EM_CATEGORY.COUNT, Definition.WEBCAMSETTING_MODULE_ID + 1, 3]; //PosX, PosY, Type
		/// <summary>
		/// Per category, a 6x3 grid of module IDs with -1 for free cells; a tile spanning several
		/// cells stores its ID in each of them.
		/// </summary>
		public int[,,] aModuleGUIMatrix = new int[(int)ModuleBase.EM_CATEGORY.COUNT, 6, 3];
		/// <summary>
		/// 6x3 grid of category IDs with -1 for free cells; a multi-cell tile repeats its ID in
		/// every cell it covers.
		/// </summary>
		public int[,] aMainGUIMatrix = new int[6, 3];
		/// <summary>
		/// Number of aModuleIndex slots read for each category.
		/// </summary>
		public int[] nModuleCnt = new int[(int)ModuleBase.EM_CATEGORY.COUNT];

		/// <summary>
		/// Sets every index slot and every main position and type to -1. The module data arrays
		/// stay at the int default of zero until their Init methods run for a category.
		/// </summary>
		public GUIGenerator()
		{
			for (int i = 0; i < (int)ModuleBase.EM_CATEGORY.COUNT; i++)
			{
				aMainCategoryIndex[i] = -1; //Default value of this array is -1. if there is a category displayed, the value will be setted.
				aIsGUILoaded[i] = -1;
				for (int j = 0; j < 12; j++)
				{
					aModuleIndex[i, j] = -1;
				}
			}
			InitMainGUIDataArray();
		}

		public void InitMainGUIDataArray()
		{
			for (int i = 0; i < (int)ModuleBase.EM_CATEGORY.COUNT; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					aMainGUIDataArray[i, j] = -1; // -1 means, the module has floated - not set.
				}
			}
		}

		/// <summary>
		/// Resets positions and types of the first 12 module IDs of one category. The types must be
		/// set again afterwards, or those modules will not be placed.
		/// </summary>
		public void InitModuleGUIDataArray(Int32 nCategory)
		{
			for (int i = 0; i < 12; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					aModuleGUIDataArray[nCategory, i, j] = -1;
				}
			}
		}

		public void InitMainGUIMatrix()
		{
			System.Diagnostics.Trace.WriteLine("InitMainGUIMatrix() begin");

			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					aMainGUIMatrix[i, j] = -1; // -1 means, there is nothing. it had better be a function.
					System.Diagnostics.Trace.WriteLine(" aMainGUIMatrix[j, k] = " + aMainGUIMatrix[i, j].ToString());
				}
			}
			System.Diagnostics.Trace.WriteLine("InitMainGUIMatrix() end");
		}

		public void InitModuleGUIMatrix(Int32 nCategoryID)
		{
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					aModuleGUIMatrix[nCategoryID, i, j] = -1; // -1 means, there is nothing. it had better be a function.
				}
			}
		}

		/// <summary>
		/// Rebuilds aMainGUIMatrix from scratch and writes each placed category's row and column
		/// into aMainGUIDataArray. Tiles go in list order, and a cursor scans cells row by row from
		/// where the last search stopped, so space behind the cursor is not reused. Example: a 1x1
		/// goes to (0,0). A following BIG finds (0,0) taken, moves to (0,1), sees
		/// (0,1),(1,1),(0,2),(1,2) free and takes them. A next 1x1 skips (0,1) and (0,2) and lands
		/// at (1,0). The returned value stays -1, so callers read the arrays instead.
		/// </summary>
		public Int32 GetMainGUIMatrix()
		{
			InitMainGUIMatrix();
			System.Diagnostics.Trace.WriteLine("GetMainGUIMatrix()");
			Int32 nResult = -1;
			Int32 nTmpRow = 0;
			Int32 nTmpCol = 0;

			for (Int32 i = 0; i < nMainCategoryCnt; i++)
			{
				System.Diagnostics.Trace.WriteLine("aMainCategoryIndex[i]" + aMainCategoryIndex[i].ToString());
				if (-1 != aMainCategoryIndex[i])
				{
					// A type of -1, as left by InitMainGUIDataArray, or any other unknown value
					// matches no case, so that category is not placed and its stored position is
					// not written.
					switch (aMainGUIDataArray[aMainCategoryIndex[i], 2]) //aMainCategoryIndex[i] >> after init GUIDataArray, it has categoryIndex
					{
						case (int)ModuleBase.EM_GUI.VERTICAL_1X1:
							if (6 <= nTmpRow && 3 <= nTmpCol)
							{
								break;
							}
							// Moves past taken cells, wrapping to the next row after column 2; a
							// cursor reaching row 6 means the grid is full.
							while (nTmpRow < 6 && -1 != aMainGUIMatrix[nTmpRow, nTmpCol])
							{
								if (2 == nTmpCol)
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							// Leaving the switch with break skips only this tile; the for loop
							// goes on with the next category.
							if (6 <= nTmpRow)
							{
								break;
							}
							aMainGUIMatrix[nTmpRow, nTmpCol] = aMainCategoryIndex[i];
							aMainGUIDataArray[aMainCategoryIndex[i], 0] = nTmpRow;
							aMainGUIDataArray[aMainCategoryIndex[i], 1] = nTmpCol;
							continue;

						case (int)ModuleBase.EM_GUI.VERTICAL_2X1:
							if (3 <= nTmpCol && 6 == nTmpRow)
							{
								break;
							}
							// 2X1 covers the cursor cell and the one to its right, so column 2 is
							// always skipped and the tile starts in column 0 or 1.
							while (nTmpRow < 6 && (2 == nTmpCol || -1 != aMainGUIMatrix[nTmpRow, nTmpCol] || -1 != aMainGUIMatrix[nTmpRow, nTmpCol + 1]))
							{
								if (2 == nTmpCol)
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							if (6 <= nTmpRow)
							{
								break;
							}
							aMainGUIMatrix[nTmpRow, nTmpCol] = aMainCategoryIndex[i];
							aMainGUIMatrix[nTmpRow, nTmpCol + 1] = aMainCategoryIndex[i];
							aMainGUIDataArray[aMainCategoryIndex[i], 0] = nTmpRow;
							aMainGUIDataArray[aMainCategoryIndex[i], 1] = nTmpCol;
							continue;

						case (int)ModuleBase.EM_GUI.VERTICAL_1X2:
							if (3 <= nTmpCol && 6 == nTmpRow)
							{
								break;
							}
							// 1X2 covers the cursor cell and the one below it, so the search stops
							// before row 5. A cursor that reaches row 5 means no free two-row slot
							// was found, and the tile is skipped.
							while (nTmpRow < 5 && (-1 != aMainGUIMatrix[nTmpRow, nTmpCol] || -1 != aMainGUIMatrix[nTmpRow + 1, nTmpCol]))
							{
								if (2 == nTmpCol)
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							if (5 <= nTmpRow)
							{
								break;
							}
							aMainGUIMatrix[nTmpRow, nTmpCol] = aMainCategoryIndex[i];
							aMainGUIMatrix[nTmpRow + 1, nTmpCol] = aMainCategoryIndex[i];
							aMainGUIDataArray[aMainCategoryIndex[i], 0] = nTmpRow;
							aMainGUIDataArray[aMainCategoryIndex[i], 1] = nTmpCol;
							continue;

						case (int)ModuleBase.EM_GUI.BIG: //2x2
							if ( 3 <= nTmpCol && 6 == nTmpRow)
							{
								break;
							}
							// BIG covers a 2x2 block, so it skips column 2 like 2X1 and needs a
							// following row like 1X2.
							while (nTmpRow < 5 && (2 == nTmpCol || -1 != aMainGUIMatrix[nTmpRow, nTmpCol] || -1 != aMainGUIMatrix[nTmpRow+1, nTmpCol] || -1 != aMainGUIMatrix[nTmpRow, nTmpCol+1] || -1 != aMainGUIMatrix[nTmpRow + 1, nTmpCol + 1]))
							{
								if (2 == nTmpCol)
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol+=1;
								}
							}
							if (5 <= nTmpRow)
							{
								break;
							}
							aMainGUIMatrix[nTmpRow, nTmpCol] = aMainCategoryIndex[i];
							aMainGUIMatrix[nTmpRow+1, nTmpCol] = aMainCategoryIndex[i];
							aMainGUIMatrix[nTmpRow, nTmpCol + 1] = aMainCategoryIndex[i];
							aMainGUIMatrix[nTmpRow + 1, nTmpCol + 1] = aMainCategoryIndex[i];
							aMainGUIDataArray[aMainCategoryIndex[i], 0] = nTmpRow;
							aMainGUIDataArray[aMainCategoryIndex[i], 1] = nTmpCol;
							continue;
					}
				}
			}
			System.Diagnostics.Trace.WriteLine("result:" + nResult.ToString());
			return nResult;
		}

		/// <summary>
		/// Same first-fit placement as GetMainGUIMatrix, but on the category's own grid, using
		/// aModuleIndex and aModuleGUIDataArray; the 2X1 and BIG searches wrap earlier. Returns -1
		/// in every case.
		/// </summary>
		public Int32 GetModuleGUIMatrix(Int32 nCategoryID)
		{
			InitModuleGUIMatrix(nCategoryID);
			Int32 nResult = -1;
			Int32 nTmpRow = 0;
			Int32 nTmpCol = 0;

			for (Int32 i = 0; i < nModuleCnt[nCategoryID]; i++)
			{
				if (-1 != aModuleIndex[nCategoryID, i])
				{
					switch (aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 2])
					{
						case (int)ModuleBase.EM_GUI.VERTICAL_1X1:
							if (6 <= nTmpRow && 3 <= nTmpCol)
							{
								break;
							}
							while (nTmpRow < 6 && -1 != aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol])
							{
								if (2 == nTmpCol)
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							if (6 <= nTmpRow)
							{
								break;
							}
							aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] = aModuleIndex[nCategoryID, i];
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 0] = nTmpRow;
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 1] = nTmpCol;
							continue;

						case (int)ModuleBase.EM_GUI.VERTICAL_2X1:
							if (3 <= nTmpCol && 6 == nTmpRow)
							{
								break;
							}
							while (nTmpRow < 6 && (-1 != aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] || -1 != aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol + 1]))
							{
								// Wrapping after column 1 means a 2X1 search moves only from
								// column 0 to 1 before going to the next row. Example: with (0,0)
								// free but (0,1) taken, the cursor goes to (0,1) and then straight
								// to (1,0).
								if (2 == nTmpCol || 1 == nTmpCol) // for more efficent wnd: 0 1 //
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							if (6 <= nTmpRow)
							{
								break;
							}
							aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] = aModuleIndex[nCategoryID, i];
							aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol+1] = aModuleIndex[nCategoryID, i];
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 0] = nTmpRow;
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 1] = nTmpCol;
							continue;

						case (int)ModuleBase.EM_GUI.VERTICAL_1X2:
							if (3 <= nTmpCol && 6 == nTmpRow)
							{
								break;
							}
							while (nTmpRow < 5 && (-1 != aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] || -1 != aModuleGUIMatrix[nCategoryID, nTmpRow+1, nTmpCol]))
							{
								if (2 == nTmpCol) // only 3 colum
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							if (5 <= nTmpRow)
							{
								break;
							}
							aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] = aModuleIndex[nCategoryID, i];
							aModuleGUIMatrix[nCategoryID, nTmpRow+1, nTmpCol] = aModuleIndex[nCategoryID, i];
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 0] = nTmpRow;
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 1] = nTmpCol;
							continue;

						case (int)ModuleBase.EM_GUI.BIG: //2x2
							if (6 == nTmpRow && 3 <= nTmpCol)
							{
								break;
							}
							while (nTmpRow < 5 && (-1 != aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] || -1 != aModuleGUIMatrix[nCategoryID, nTmpRow + 1, nTmpCol] || -1 != aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol + 1] || -1 != aModuleGUIMatrix[nCategoryID, nTmpRow + 1, nTmpCol + 1]))
							{
								// Wrapping after column 1 keeps a BIG module's search within
								// columns 0 and 1 of each row.
								if (1 == nTmpCol) // for floatable wnd only 2 colum
								{
									nTmpCol = 0;
									nTmpRow += 1;
								}
								else
								{
									nTmpCol += 1;
								}
							}
							if (5 <= nTmpRow)
							{
								break;
							}
							aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol] = aModuleIndex[nCategoryID, i];
							aModuleGUIMatrix[nCategoryID, nTmpRow + 1, nTmpCol] = aModuleIndex[nCategoryID, i];
							aModuleGUIMatrix[nCategoryID, nTmpRow, nTmpCol + 1] = aModuleIndex[nCategoryID, i];
							aModuleGUIMatrix[nCategoryID, nTmpRow + 1, nTmpCol + 1] = aModuleIndex[nCategoryID, i];
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 0] = nTmpRow;
							aModuleGUIDataArray[nCategoryID, aModuleIndex[nCategoryID, i], 1] = nTmpCol;
							continue;

					}
				}
			}
			return nResult;
		}

		/// <summary>
		/// Height of the main grid, taken from its rows. The base of 362 covers rows 0 and 1 even
		/// if they are empty, and each further row adds 183. The first empty row from row 2 on ends
		/// the count, and if rows 2 to 5 all hold tiles the result is 1094. Example: rows 2 and 3
		/// used and row 4 empty gives 362 + 2*183 = 728. Call after GetMainGUIMatrix.
		/// </summary>
		public Int32 GetMaxMainGridHeight()
		{
			Int32 nResult = 362;
			for (Int32 i = 2; i <= 6; i++)
			{
				// Testing 6 == i first stops the loop before row 6, which is past the grid's last
				// row, is read.
				if (6 == i || (-1 == aMainGUIMatrix[i,0] && -1 == aMainGUIMatrix[i,1] && -1 == aMainGUIMatrix[i,2]) )
				{
					nResult += (i - 2) * 183; //2 => 362 , 3 => 545 , 4 => 728 , 5 => 911 , 6 => 1094
					break;
				}
				else if (6 == i && (-1 != aMainGUIMatrix[i, 0] || -1 != aMainGUIMatrix[i, 1] || -1 != aMainGUIMatrix[i, 2]))
				{
					nResult += 366;
					break;
				}
			}
			return nResult;
		}

		/// <summary>
		/// Same calculation for one category's module grid.
		/// </summary>
		public Int32 GetMaxModuleGridHeight(Int32 nCategoryID)
		{
			Int32 nResult = 362;
			for (Int32 i = 2; i <= 6; i++)
			{
				if (6 == i || (-1 == aModuleGUIMatrix[nCategoryID, i, 0] && -1 == aModuleGUIMatrix[nCategoryID, i, 1] && -1 == aModuleGUIMatrix[nCategoryID, i, 2]))
				{
					nResult += (i - 2) * 183; //2 => 362 , 3 => 545 , 4 => 728 , 5 => 911 , 6 => 1094
					break;
				}
				else if (6 == i && (-1 != aModuleGUIMatrix[nCategoryID, i, 0] || -1 != aModuleGUIMatrix[nCategoryID, i, 1] || -1 != aModuleGUIMatrix[nCategoryID, i, 2]))
				{
					nResult += 366;
					break;
				}
			}
			return nResult;
		}


		/// <summary>
		/// Builds a category tile's margins from its type (index 2), column (index 1) and row
		/// (index 0). nGridHeight must be the height the grid is laid out with, such as from
		/// GetMaxMainGridHeight, since the bottom margin is measured from it. A category with type
		/// or position -1 gets -1 for every side.
		/// </summary>
		public System.Windows.Thickness GetCategoryGUIMargin(Int32 nCategoryID, Int32 nGridHeight)
		{
			System.Windows.Thickness thicknessResult = new System.Windows.Thickness()
			{
				Left = GetMarginLeft(aMainGUIDataArray[nCategoryID, 2], aMainGUIDataArray[nCategoryID, 1]),
				Right = GetMarginRight(aMainGUIDataArray[nCategoryID, 2], aMainGUIDataArray[nCategoryID, 1]),
				Top = GetMarginTop(aMainGUIDataArray[nCategoryID, 2], aMainGUIDataArray[nCategoryID, 0]),
				Bottom = GetMarginBottom(aMainGUIDataArray[nCategoryID, 2], aMainGUIDataArray[nCategoryID, 0], nGridHeight)
			};

			return thicknessResult;
		}

		/// <summary>
		/// Same as GetCategoryGUIMargin for one module, read from aModuleGUIDataArray.
		/// </summary>
		public System.Windows.Thickness GetModuleGUIMargin(Int32 nCategoryID, Int32 nModuleID, Int32 nGridHeight)
		{
			System.Windows.Thickness thicknessResult = new System.Windows.Thickness()
			{
				// 화면 번호 ////////////////////
				//   0  1  2 //
				//   3  4  5 //
				//   -------///
				//   6  7  8 //
				// Margin ///
				Left = GetMarginLeft(aModuleGUIDataArray[nCategoryID, nModuleID, 2], aModuleGUIDataArray[nCategoryID, nModuleID, 1]),
				Top = GetMarginTop(aModuleGUIDataArray[nCategoryID, nModuleID, 2], aModuleGUIDataArray[nCategoryID, nModuleID, 0]),
				Right = GetMarginRight(aModuleGUIDataArray[nCategoryID, nModuleID, 2], aModuleGUIDataArray[nCategoryID, nModuleID, 1]),
				Bottom = GetMarginBottom(aModuleGUIDataArray[nCategoryID, nModuleID, 2], aModuleGUIDataArray[nCategoryID, nModuleID, 0], nGridHeight)
			};

			return thicknessResult;
		}

		/// <summary>
		/// Right margin by type and column. For one-column types, Left + Right is 503 in every
		/// column (0+503, 246+257, 492+11); for two-column types it is 257, so a two-wide tile is
		/// 246 wider, one column step. Unknown types or columns give -1.
		/// </summary>
		private Int32 GetMarginRight(Int32 nModuleType, Int32 nColunm)
		{
			switch(nModuleType)
			{
				case (int)ModuleBase.EM_GUI.VERTICAL_1X1:
					switch(nColunm)
					{
						case 0:
							return 503;
						case 1:
							return 257;
						case 2:
							return 11;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_2X1:
					switch (nColunm)
					{
						case 0:
							return 257;
						case 1:
							return 11;
						case 2:
							return -235;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_1X2:
					switch (nColunm)
					{
						case 0:
							return 503;
						case 1:
							return 257;
						case 2:
							return 11;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.BIG:
					switch (nColunm)
					{
						case 0:
							return 257;
						case 1:
							return 11;
						case 2:
							return -235;
						default:
							return -1;
					}
				default:
					return -1;
			}
		}

		/// <summary>
		/// Left margin steps by 246 per column (0, 246, 492) for every type.
		/// </summary>
		private Int32 GetMarginLeft(Int32 nModuleType, Int32 nColunm)
		{
			switch (nModuleType)
			{
				case (int)ModuleBase.EM_GUI.VERTICAL_1X1:
					switch (nColunm)
					{
						case 0:
							return 0;
						case 1:
							return 246;
						case 2:
							return 492;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_2X1:
					switch (nColunm)
					{
						case 0:
							return 0;
						case 1:
							return 246;
						case 2:
							return 492;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_1X2:
					switch (nColunm)
					{
						case 0:
							return 0;
						case 1:
							return 246;
						case 2:
							return 492;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.BIG:
					switch (nColunm)
					{
						case 0:
							return 0;
						case 1:
							return 246;
						case 2:
							return 492;
						default:
							return -1;
					}
				default:
					return -1;
			}
		}

		/// <summary>
		/// Top margin steps by 183 per row. 1X2 and BIG have no row 5 entry because they span two
		/// rows, and row 5 gives -1 for them.
		/// </summary>
		private Int32 GetMarginTop(Int32 nModuleType, Int32 nRow)
		{
			switch (nModuleType)
			{
				case (int)ModuleBase.EM_GUI.VERTICAL_1X1:
					switch(nRow)
					{
						case 0:
							return 0;
						case 1:
							return 183; // 183=172-2+11+2
						case 2:
							return 366;
						case 3:
							return 549;
						case 4:
							return 732;
						case 5:
							return 915;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_2X1:
					switch (nRow)
					{
						case 0:
							return 0;
						case 1:
							return 183;
						case 2:
							return 366;
						case 3:
							return 549;
						case 4:
							return 732;
						case 5:
							return 915;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_1X2:
					switch (nRow)
					{
						case 0:
							return 0;
						case 1:
							return 183;
						case 2:
							return 366;
						case 3:
							return 549;
						case 4:
							return 732;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.BIG:
					switch (nRow)
					{
						case 0:
							return 0;
						case 1:
							return 183;
						case 2:
							return 366;
						case 3:
							return 549;
						case 4:
							return 732;
						default:
							return -1;
					}
				default:
					return -1;
			}
		}

		/// <summary>
		/// Bottom margin is the grid height minus the tile's bottom edge. A one-row tile at row r
		/// ends at 179 + 183r; example: nGridHeight 545 and row 1 gives 545 - 362 = 183.
		/// </summary>
		private Int32 GetMarginBottom(Int32 nModuleType, Int32 nRow, Int32 nGridHeight)
		{
			switch (nModuleType)
			{
				case (int)ModuleBase.EM_GUI.VERTICAL_1X1:
					switch(nRow)
					{
						case 0:
							return nGridHeight - 179; //////초기화화면 183-4=179 //183*1 - 179 = 4
						case 1:
							return nGridHeight - 362;
						case 2:
							return nGridHeight - 545;
						case 3:
							return nGridHeight - 728;
						case 4:
							return nGridHeight - 911;
						case 5:
							return nGridHeight - 1094;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.VERTICAL_2X1:
					switch (nRow)
					{
						case 0:
							return nGridHeight - 179; //////초기화화면 183-4=179 //183*1 - 179 = 4
						case 1:
							return nGridHeight - 362;
						case 2:
							return nGridHeight - 545;
						case 3:
							return nGridHeight - 728;
						case 4:
							return nGridHeight - 911;
						case 5:
							return nGridHeight - 1094;
						default:
							return -1;
					}
				// Two-row types end one row lower, at 362 + 183r, so row 0 here uses the same
				// value as a one-row tile at row 1.
				case (int)ModuleBase.EM_GUI.VERTICAL_1X2:
					switch (nRow)
					{
						case 0:
							return nGridHeight - 362;
						case 1:
							return nGridHeight - 545;
						case 2:
							return nGridHeight - 728;
						case 3:
							return nGridHeight - 911;
						case 4:
							return nGridHeight - 1094;
						default:
							return -1;
					}
				case (int)ModuleBase.EM_GUI.BIG:
					switch (nRow)
					{
						case 0:
							return nGridHeight - 362;
						case 1:
							return nGridHeight - 545;
						case 2:
							return nGridHeight - 728;
						case 3:
							return nGridHeight - 911;
						case 4:
							return nGridHeight - 1094;
						default:
							return -1;
					}
				default:
					return -1;
			}
		}
	}
}
