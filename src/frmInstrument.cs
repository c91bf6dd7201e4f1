using System.Windows.Forms;

namespace CysaVio
{
    //One instrument's order book, docked in the main window's data panel.
    public partial class frmInstrument : Form
    {
        public frmInstrument(string p_strNodeName)
        {
            InitializeComponent();
            // InitializeComponent creates txtInstrument, so this must follow it.
            txtInstrument.Text = p_strNodeName;
        }
    }
}
