using System;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Asks for the licence number, company and e-mail that go into the licence request file.
    /// </summary>
    public partial class DLG_Register : Form
    {
        public string licence { get { return licenceBox.Text; } }
        public string company { get { return companyBox.Text; } }
        public string email { get { return emailBox.Text; } }

        public DLG_Register()
        {
            InitializeComponent();
            this.Font = Scaling.menuFont;
        }
    }
}
