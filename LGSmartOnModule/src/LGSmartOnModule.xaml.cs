/*
 * Drives the Smart On tile of the main page: a heading and one row, a sub-menu title beside an
 * on/off toggle whose changes are raised as TogleChanged. The tile itself opens no page.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace LG_Control_Center.LGSmartOnModule
{
    public partial class LGSmartOnModule : UserControl
    {
        public EventHandler TogleChanged;

        public int nCategoryGUIType = 1;

        public LGSmartOnModule()
        {
            InitializeComponent();
            // Toggle1 exists only after InitializeComponent, so the subscription must come after
            // it.
            Toggle1.ToggleValueChanged += OnToggleChaned;

            ElementTitle.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
            SubMenuTitle1.FontFamily = new FontFamily(new Uri("pack://application:,,,/"), "./resources/#SELSALIO PC");
        }

        private void OnToggleChaned(object sender, EventArgs e)
        {
            if (TogleChanged != null)
            {
                TogleChanged(this, e);
            }
        }

        public string UserControlTitleText
        {
            get { return ElementTitle.Text; }
            set { ElementTitle.Text = value; }
        }

        public string SubMenuTitleText1
        {
            get { return SubMenuTitle1.Text; }
            set { SubMenuTitle1.Text = value; }
        }

        public double ToggleValue
        {
            get { return Toggle1.ToggleValue; }
            set { Toggle1.ToggleValue = (int)value; }
        }
    }
}
