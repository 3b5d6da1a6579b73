/*
 * Top-most, centred notice window without a control box; it holds layout only.
 */
using System.Windows.Forms;
namespace BelneTo.PropSheet.Commons
{
    public partial class OcrTemplateDataMsg : Form
    {
        public OcrTemplateDataMsg()
        {
            InitializeComponent();
        }
    }
}
