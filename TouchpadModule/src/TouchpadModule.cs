namespace LG_Control_Center.TouchpadModule
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    public partial class TouchpadModule : UserControl
    {
        /// <summary>
        /// A public delegate field rather than an event, so a host assigns it directly. It stays
        /// null until set, which the click handlers check before calling it.
        /// </summary>
        public EventHandler SelectionChanged;
        public int[] ModuleLocaion = new int[] { -1, -1 };
        /// <summary>
        /// Index of the selected button: 0 is the first, 1 the second, 2 the third. The default 0
        /// matches the XAML, where the first button starts in the select look. Assigning it does
        /// not repaint; call Set_Selection.
        /// </summary>
        public int nCurrentSelection = 0;
        /// <summary>
        /// Layout, repainting and every mouse handler in this class branch on TouchPadType; none of
        /// them reads this value.
        /// </summary>
        public int nModuleGUIType = 1;
        /// <summary>
        /// 0 shows three buttons; 1 and 2 show two. Set it through SetTouchPadTypeChange so the
        /// layout follows.
        /// </summary>
        public int TouchPadType = 0;

        public TouchpadModule()
        {
            // Must come first: it builds the XAML tree and fills the named fields used below, such
            // as Title and Button1Text, which are null until then.
            this.InitializeComponent();

            // This is WPF font syntax. The part after # names a font family, which is looked up in
            // font files under the resources folder relative to the application pack base URI. The
            // title, the content text and all three button captions get the same family, each
            // through its own FontFamily object.
            this.Title.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Button1Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Button2Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            this.Button3Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        /// <summary>
        /// Both two-button branches write fixed values rather than adjusting the current ones, so
        /// calling this again with the same type changes nothing on screen. For example, called
        /// with 0 after 2, TPAutoGrid stays hidden and both grids stay 105 wide, yet Set_Selection
        /// then paints all three buttons by the type 0 rules.
        /// </summary>
        public void SetTouchPadTypeChange(int TouchPad_Type)
        {
            this.TouchPadType = TouchPad_Type;

            // Only types 1 and 2 change the layout, reducing the tile to two buttons. Any other
            // value, 0 included, just stores the type and leaves the layout as it is. Nothing is
            // repainted here, so call Set_Selection afterwards for the images to match
            // nCurrentSelection.
            if (this.TouchPadType == 1)
            {
                // WPF sends no mouse input to hidden elements, so the third button's hover and
                // click handlers cannot run while it is hidden. In these types nCurrentSelection
                // therefore never becomes 2 through a click.
                this.TPAutoGrid.Visibility = Visibility.Hidden;
                // 0x69 is 105 and 0x58 is 88. Each widened button is 8 + 88 + 8 = 104 wide inside
                // a 105-wide grid, against 8 + 54 + 8 = 70 in the three-button layout.
                this.TPOnGrid.Width = (double)0x69;
                this.TPOffGrid.Width = (double)0x69;
                this.Button1Middle.Width = (double)0x58;
                this.Button2Middle.Width = (double)0x58;
                // With right alignment and an 18 right margin, the second button sits where the
                // third one sits in the three-button layout.
                this.TPOffGrid.HorizontalAlignment = HorizontalAlignment.Right;
                // Thickness takes left, top, right, bottom. Besides the 18 right margin, this
                // therefore sets an 18 bottom margin and zeroes any left and top margin the grid
                // had before.
                this.TPOffGrid.Margin = new Thickness(0.0, 0.0, 18.0, 18.0);
            }
            else if (this.TouchPadType == 2)
            {
                // These layout steps are identical to type 1; the two types differ only in the
                // first button's icon.
                this.TPAutoGrid.Visibility = Visibility.Hidden;
                this.TPOnGrid.Width = (double)0x69;
                this.TPOffGrid.Width = (double)0x69;
                this.Button1Middle.Width = (double)0x58;
                this.Button2Middle.Width = (double)0x58;
                this.TPOffGrid.HorizontalAlignment = HorizontalAlignment.Right;
                this.TPOffGrid.Margin = new Thickness(0.0, 0.0, 18.0, 18.0);
                // In type 2 the first button carries the automatic icon, so selection 0 stands for
                // automatic here. Set_Selection and the first button's mouse handlers pick the
                // auto icon for this type as well. Until Set_Selection runs, the icon shows its _n
                // form even if the first button is selected.
                this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
            }
        }

        /// <summary>
        /// Each text property passes straight through to its named element and keeps no copy of its
        /// own. A read therefore returns what is on screen right now, including text set in XAML or
        /// by an earlier assignment.
        /// </summary>
        public string TitleText
        {
            get
            {
                return this.Title.Text;
            }
            set
            {
                this.Title.Text = value;
            }
        }
        public string ContentText
        {
            get
            {
                return this.Content1.Text;
            }
            set
            {
                this.Content1.Text = value;
            }
        }

        /// <summary>
        /// The three caption properties follow the same pass-through pattern and do not depend on
        /// TouchPadType or on the selection.
        /// </summary>
        public string ButtonText1
        {
            get
            {
                return this.Button1Text.Text;
            }
            set
            {
                this.Button1Text.Text = value;
            }
        }
        public string ButtonText2
        {
            get
            {
                return this.Button2Text.Text;
            }
            set
            {
                this.Button2Text.Text = value;
            }
        }
        public string ButtonText3
        {
            get
            {
                return this.Button3Text.Text;
            }
            set
            {
                this.Button3Text.Text = value;
            }
        }

        /// <summary>
        /// Repaints all three buttons from TouchPadType and nCurrentSelection, so for the handled
        /// cases any look left by an earlier selection, hover or press is overwritten. Icons ending
        /// in _p go with the select look and _n with the normal one.
        /// </summary>
        public void Set_Selection()
        {
            // Every handled case writes all twelve images, three frame slices and an icon for each
            // button, so the result depends only on the two fields and not on what was drawn
            // before. Example: type 0 with selection 1 gives the second button the select frame
            // and the disuse_p icon, the first button the normal frame with 01_n, and the third
            // button the normal frame with auto_n.
            if (this.TouchPadType == 0)
            {
                // A selection outside 0 to 2 matches no case, so every image stays as it was.
                switch (this.nCurrentSelection)
                {
                    case 0:
                        // A frame is three slices, l, m and r. A look change must set all three,
                        // or the button shows mismatched edges.
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_p.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_n.png"));

                        // The third button is painted along with the other two because in the
                        // three-button layout it may still hold a rollover, pressed or select look
                        // from before.
                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        break;

                    // Example: the second button is selected. Only its frame and icon take the
                    // select form, and the icons of the first and third buttons return to _n.
                    case 1:
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_n.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_p.png"));

                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        break;

                    // Among the types, only type 0 reaches this case through a click, since the
                    // third button can be clicked only while its grid is visible.
                    case 2:
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_n.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_n.png"));

                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_p.png"));
                        break;
                }
            }
            else if (this.TouchPadType == 1)
            {
                // Only selections 0 and 1 are drawn for the two-button types. Any other selection,
                // or any TouchPadType other than 0, 1 or 2, leaves every image as it was.
                switch (this.nCurrentSelection)
                {
                    // These are the same images as type 0 uses for the same index. Type 1 differs
                    // from type 0 only in its layout and in leaving selection 2 undrawn.
                    case 0:
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_p.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_n.png"));

                        // The third button is written here too, although this type hides it, so
                        // all twelve images are set in every handled case.
                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        break;

                    case 1:
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_n.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_p.png"));

                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        break;
                }
            }
            else if (this.TouchPadType == 2)
            {
                switch (this.nCurrentSelection)
                {
                    // Same as type 1, except that the first button uses the automatic icon.
                    case 0:
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        // The selected first button shows the automatic icon in its _p form; type
                        // 1 shows 01_p in the same place.
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_p.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_n.png"));

                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        // In type 2 the automatic icon sits on both the first button and the
                        // hidden third one; only the first is visible.
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        break;

                    case 1:
                        this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        // The unselected first button keeps the automatic icon, now in its _n
                        // form.
                        this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                        this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                        this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                        this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_p.png"));

                        this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                        this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                        this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                        this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                        break;
                }
            }
        }

        /// <summary>
        /// The selected button keeps its select look under the mouse; only unselected ones take the
        /// rollover look. Unlike the other two buttons, this one also resets its icon on hover, to
        /// the automatic icon in type 2.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            // Without this check, hovering over the selected first button would replace its select
            // frame with the rollover frame.
            if (0 != this.nCurrentSelection)
            {
                this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
                // This icon test mirrors Set_Selection: the automatic icon for type 2 and the 01
                // icon for any other type, unknown values included.
                if (this.TouchPadType == 2)
                {
                    this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                }
                else
                {
                    this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_n.png"));
                }
            }
        }

        /// <summary>
        /// Restores the look Set_Selection would give for the current selection. This also undoes
        /// the pressed look when the mouse leaves with the button still held down.
        /// </summary>
        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            if (this.nCurrentSelection == 0)
            {
                this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                // It uses the same type test as the enter handler, so type 2 keeps its automatic
                // icon after the mouse leaves.
                if (this.TouchPadType == 2)
                {
                    this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_p.png"));
                }
                else
                {
                    this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_p.png"));
                }
            }
            else
            {
                // Example: selection is 1, and the first button is pressed and then dragged off.
                // The down handler drew the select frame, and this branch returns the button to
                // normal because no release came on this grid, so the selection stays 1.
                this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                if (this.TouchPadType == 2)
                {
                    this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
                }
                else
                {
                    this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_n.png"));
                }
            }
        }

        /// <summary>
        /// Pressed look only, equal to the select look, so the button appears chosen before
        /// release.
        /// </summary>
        private void Grid_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // This is drawn whatever nCurrentSelection holds. If the press ends elsewhere, the
            // leave handler undoes it and the selection is unchanged.
            this.Button1Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            this.Button1Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            this.Button1Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));

            if (this.TouchPadType == 2)
            {
                // Type 2 uses the auto_p icon here so that the pressed look matches what
                // Set_Selection draws once selection 0 is committed.
                this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_p.png"));
            }
            else
            {
                this.Button1Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_01_p.png"));
            }
        }

        /// <summary>
        /// The selection is committed only here, on release over the grid; the down handler only
        /// paints the pressed look. nCurrentSelection is set before Set_Selection and before the
        /// event, so both the repaint and the host see the new value.
        /// </summary>
        private void Grid_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            // The index is written even when 0 was already selected, so a repeated click repaints
            // and notifies as well.
            this.nCurrentSelection = 0;

            // After this repaint the released button shows its select look while the mouse is
            // still over it. The enter handler skips the selected button, so no rollover look
            // appears until the mouse leaves and comes back.
            this.Set_Selection();

            // Raised on every release, also when the already selected button is clicked again. The
            // mouse arguments are passed as the EventArgs, and the host reads the new choice from
            // nCurrentSelection. Skipped while no handler is attached.
            if (null != this.SelectionChanged)
            {
                // The delegate is called directly, on the UI thread that raised the mouse event. A
                // handler that changes nCurrentSelection must call Set_Selection itself for the
                // images to follow.
                this.SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Only the frame changes on hover; the icon stays as it was.
        /// </summary>
        private void Grid_MouseEnter_2(object sender, MouseEventArgs e)
        {
            // The selected second button keeps its select frame under the mouse; an unselected one
            // gets the rollover frame.
            if (1 != this.nCurrentSelection)
            {
                this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
        }

        /// <summary>
        /// Puts back the select or normal look, icon included, to match the current selection.
        /// </summary>
        private void Grid_MouseLeave_2(object sender, MouseEventArgs e)
        {
            // This button uses the disuse icon in every type, so unlike the first button there is
            // no TouchPadType test.
            if (this.nCurrentSelection == 1)
            {
                this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                // The _p icon goes only on the selected second button, and the else branch gives
                // _n, matching what Set_Selection draws for this button.
                this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_p.png"));
            }
            else
            {
                this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_n.png"));
            }
        }

        /// <summary>
        /// Paints the pressed look for the second button, with the disuse_p icon, before release.
        /// The selection waits for the up handler, and the leave handler undoes this look if the
        /// mouse is dragged away first.
        /// </summary>
        private void Grid_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            this.Button2Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            this.Button2Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            this.Button2Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
            this.Button2Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_disuse_p.png"));
        }

        /// <summary>
        /// Same order as for the first button: store the index, repaint, then notify the host.
        /// </summary>
        private void Grid_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            // Index 1 is the second button in every type, including the two-button layouts where
            // that button is moved to the right edge.
            this.nCurrentSelection = 1;
            this.Set_Selection();
            if (null != this.SelectionChanged)
            {
                // As with the first button, the host receives the mouse arguments and must read
                // nCurrentSelection to learn the choice.
                this.SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Hover for the third button changes only the frame, as for the second button; a selected
        /// third button keeps its select look.
        /// </summary>
        private void Grid_MouseEnter_3(object sender, MouseEventArgs e)
        {
            if (2 != this.nCurrentSelection)
            {
                this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
                this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
                this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
            }
            // Marks the event as not handled, which is already its state unless an earlier handler
            // changed it.
            e.Handled = false;
        }

        /// <summary>
        /// Restores the select or normal frame with the matching auto icon. This button uses the
        /// auto icon in every type, so there is no TouchPadType test.
        /// </summary>
        private void Grid_MouseLeave_3(object sender, MouseEventArgs e)
        {
            if (this.nCurrentSelection == 2)
            {
                this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
                this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
                this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
                this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_p.png"));
            }
            else
            {
                // Example: the selection is 0 and the mouse leaves the third button. It gets the
                // normal frame and auto_n, the same look Set_Selection gives it for selection 0 or
                // 1 in type 0.
                this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
                this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
                this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
                this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_n.png"));
            }
        }

        /// <summary>
        /// Paints the pressed look for the third button, with the auto_p icon; the selection is
        /// committed only on release over this grid.
        /// </summary>
        private void Grid_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e)
        {
            this.Button3Left.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
            this.Button3Middle.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
            this.Button3Right.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
            this.Button3Icon.Source = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resources/icon_touchpad_auto_p.png"));
        }

        /// <summary>
        /// This release handler is the only code in this class that sets the index to 2, and
        /// Set_Selection draws that index only for type 0.
        /// </summary>
        private void Grid_MouseLeftButtonUp_3(object sender, MouseButtonEventArgs e)
        {
            this.nCurrentSelection = 2;
            this.Set_Selection();

            if (null != this.SelectionChanged)
            {
                // The host is notified last, after the repaint, so a host reacting to it finds the
                // third button already drawn as selected.
                this.SelectionChanged(this, e);
            }
        }
    }
}
