/*
 * Borderless form with a title and a search box; the constructor only builds the designer layout.
 */
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TLog;

namespace DrasaRia
{
    public partial class FrmPreCardPay : BaseForm
    {
        public FrmPreCardPay()
        {
            InitializeComponent();

        }
    }
}
