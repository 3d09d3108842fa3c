using System.Windows.Forms;

namespace BelveDor.FormGen
{
    /// <summary>
    /// Base form of the transaction and master forms. It only creates the common controls (title,
    /// mode labels, the button row, the search and sort groups and the view grid); each derived
    /// form places, relabels and wires them in its own designer part.
    /// </summary>
    public partial class GenForm : Form
    {
        public GenForm()
        {
            InitializeComponent();
        }
    }
}
