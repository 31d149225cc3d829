/*
 * Declares a shared, ascending table of twelve DPI gear values, 250 to 4000.
 */
using System.Windows.Forms;

namespace DeviceManage
{
    public partial class MouseSensitivity : FormBase
    {

        public static int[] m_SG301DpiGear = { 250, 500, 750, 1000, 1250, 1500, 1750, 2000, 2500, 3000, 3500, 4000 };
    }
}
