using System.Windows.Forms;
using Zvt;
using Generic;

namespace ZVTMachine {
    public partial class ErweiterungsForm : Form {
	}
}
