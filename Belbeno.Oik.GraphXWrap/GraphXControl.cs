/*
 * Exposes the embedded graph component through three methods, each passing one value or call
 * straight to it: set the connection id, add a series, or switch the connection on.
 */
using System.Windows.Forms;

namespace Belbeno.Oik.GraphXWrap
{
    public partial class GraphXControl : UserControl
    {
        public GraphXControl()
        {
            // Creates axGraphX1, which every method below uses.
            InitializeComponent();
        }
        public void SetCid(int cid)
        {
            axGraphX1.tmcID = cid;
        }
        public void AddSeries(string title, int ch, int rtu, int point, bool isStatus)
        {
            axGraphX1.AddSeries2(title, ch, rtu, point, isStatus);
        }
        public void ConnectionActive()
        {
            axGraphX1.ConnectionActive = true;
        }
    }
}
