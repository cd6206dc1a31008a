using System.Net.Sockets;
using System.Text; //For ASCII encode/decode.
using System.Windows.Forms;
using System.Timers;

using ASCOM.DriverAccess;


namespace GalvaNix
{
  public partial class AstroToolsForm : Form
	{
	}
}
