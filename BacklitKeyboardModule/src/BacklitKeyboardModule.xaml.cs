using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using FontFamily = System.Windows.Media.FontFamily;

namespace LG_Control_Center.BacklitKeyboardModule
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Images
	{
		internal Images()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				bool flag = object.ReferenceEquals(Images.resourceMan, null);
				if (flag)
				{
					ResourceManager resourceManager = new ResourceManager("BacklitKeyboardModule.Images", typeof(Images).Assembly);
					Images.resourceMan = resourceManager;
				}
				return Images.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Images.resourceCulture;
			}
			set
			{
				Images.resourceCulture = value;
			}
		}

		internal static Bitmap icon_sound_00_n
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("icon_sound_00_n", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tile_gray_1x1_depth_01
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("tile_gray_1x1_depth_01", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tile_gray_1x2_depth_01
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("tile_gray_1x2_depth_01", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tile_line
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("tile_line", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tile_white_1x1_depth
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("tile_white_1x1_depth", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap tile_white_1x1_depth_rollover
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("tile_white_1x1_depth_rollover", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap title_shadow
		{
			get
			{
				object @object = Images.ResourceManager.GetObject("title_shadow", Images.resourceCulture);
				return (Bitmap)@object;
			}
		}

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
	}

	public partial class BacklitKeyboardModule : UserControl
	{
		public BacklitKeyboardModule()
		{
			this.InitializeComponent();
			this.ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.SliderTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.SliderValueText1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.Content1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.Button1Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.Button2Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.Button3Text.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
			this.MuteText.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
		}

		private void OnSliderChanged(object sender, EventArgs e)
		{
		}

		public string TitleText
		{
			get
			{
				return this.ElementTitle.Text;
			}
			set
			{
				this.ElementTitle.Text = value;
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

		public string SliderTitleText1
		{
			get
			{
				return this.SliderTitle1.Text;
			}
			set
			{
				this.SliderTitle1.Text = value;
			}
		}

		public int SliderValue1
		{
			set
			{
			}
		}

		public string SliderTitleText2
		{
			get
			{
				return this.MuteText.Text;
			}
			set
			{
				this.MuteText.Text = value;
			}
		}

		private void slider1_IsMouseDirectlyOverChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
		}

		private void slider1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.IsMouseOverOnSlider = true;
		}

		private void slider1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.IsMouseOverOnSlider = false;
		}

		private void slider1_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.IsVolmeSliderDown = true;
		}

		private void slider1_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.IsVolmeSliderDown = false;
		}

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

		public void Set_Selection()
		{
			switch (this.nCurrentSelection)
			{
			case 0:
				this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
				this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
				this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
				this.Button1Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_off_p.png"));
				this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
				this.Button2Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_low.png"));
				this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
				this.Button3Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_high.png"));
				break;
			case 1:
				this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
				this.Button1Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_off.png"));
				this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
				this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
				this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
				this.Button2Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_low_p.png"));
				this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
				this.Button3Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_high.png"));
				break;
			case 2:
				this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
				this.Button1Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_off.png"));
				this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
				this.Button2Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_low.png"));
				this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
				this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
				this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
				this.Button3Icon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/icon_KBD_high_p.png"));
				break;
			}
		}

		private void Grid_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (0 != this.nCurrentSelection)
			{
				this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
				this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
				this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
			}
		}

		private void Grid_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
		{
			bool flag = 0 == this.nCurrentSelection;
			if (flag)
			{
				this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
				this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
				this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
			}
			else
			{
				this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
			}
		}

		private void Grid_MouseLeftButtonDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.Button1Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
			this.Button1Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
			this.Button1Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
		}

		private void Grid_MouseLeftButtonUp_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.nCurrentSelection = 0;
			this.Set_Selection();
			bool flag = this.SelectionChanged != null;
			if (flag)
			{
				this.SelectionChanged(this, e);
			}
		}

		private void Grid_MouseEnter_2(object sender, System.Windows.Input.MouseEventArgs e)
		{
			bool flag = 1 != this.nCurrentSelection;
			if (flag)
			{
				this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
				this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
				this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
			}
		}

		private void Grid_MouseLeave_2(object sender, System.Windows.Input.MouseEventArgs e)
		{
			bool flag = 1 == this.nCurrentSelection;
			if (flag)
			{
				this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
				this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
				this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
			}
			else
			{
				this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
			}
		}

		private void Grid_MouseLeftButtonDown_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.Button2Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
			this.Button2Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
			this.Button2Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
		}

		private void Grid_MouseLeftButtonUp_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.nCurrentSelection = 1;
			this.Set_Selection();
			bool flag = this.SelectionChanged != null;
			if (flag)
			{
				this.SelectionChanged(this, e);
			}
		}

		private void Grid_MouseEnter_3(object sender, System.Windows.Input.MouseEventArgs e)
		{
			bool flag = 2 != this.nCurrentSelection;
			if (flag)
			{
				this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_l.png"));
				this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_m.png"));
				this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_rollover_r.png"));
			}
			e.Handled = false;
		}

		private void Grid_MouseLeave_3(object sender, System.Windows.Input.MouseEventArgs e)
		{
			bool flag = 2 == this.nCurrentSelection;
			if (flag)
			{
				this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
				this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
				this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
			}
			else
			{
				this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_l.png"));
				this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_m.png"));
				this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_normal_r.png"));
			}
		}

		private void Grid_MouseLeftButtonDown_3(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.Button3Left.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_l.png"));
			this.Button3Middle.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_m.png"));
			this.Button3Right.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://siteoforigin:,,,/Resources/tile_btn_select_r.png"));
		}

		private void Grid_MouseLeftButtonUp_3(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.nCurrentSelection = 2;
			this.Set_Selection();
			bool flag = this.SelectionChanged != null;
			if (flag)
			{
				this.SelectionChanged(this, e);
			}
		}

		public EventHandler SelectionChanged;

		public EventHandler SliderChanged;

		public int[] ModuleLocaion = new int[]
		{
			-1,
			-1
		};

		public int nCurrentSelection = 0;

		public int nModuleGUIType = 1;

		public bool IsMouseOverOnSlider = false;

		public bool IsMouseOverOnToggle = false;

		private bool IsVolmeSliderDown = false;
	}
}

namespace BacklitKeyboardModule.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				bool flag = object.ReferenceEquals(Resources.resourceMan, null);
				if (flag)
				{
					ResourceManager resourceManager = new ResourceManager("BacklitKeyboardModule.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;
	}
}
