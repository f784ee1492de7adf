using System;
using System.Windows.Forms;

namespace CombUtil
{
    /// <summary>
    /// The utility's window; the host drives the jobs through CombUtilClass, which marshals each
    /// call to this form's thread with the delegates below.
    /// </summary>
    public partial class CombUtilForm : Form
    {
        public delegate int CombUtilClassDelegate();
        public delegate int CombUtilClassStringDelegate(string filename);
        public delegate int CombUtilClassBoolStringDelegate(bool systemFlag, string filename);
        public delegate int CombUtilClassLongDelegate(int pathId);
        public delegate int CombUtilClassIntDelegate(int bandIndex);

        public CombUtilClass tvx;

        public CombUtilForm()
        {
            InitializeComponent();
        }

        private void updBandIndex_ValueChanged(object sender, EventArgs e)
        {
            tvx.ShowBandData((int)updBandIndex.Value);
        }
    }
}
