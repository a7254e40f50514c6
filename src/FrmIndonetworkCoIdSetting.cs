using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Properties;
using Sunny.UI;
using System.Windows.Forms;
namespace Obsalin
{
	public partial class FrmIndonetworkCoIdSetting : UIEditForm
	{
	}
}
