// Stand-in for the Skin_VS skin library: the one helper the program calls. Init starts the skin once per
// process; the program's pages draw their own colours, so no skin is laid over them here.
namespace Skin_VS
{
    public class SkinHelper
    {
        private static readonly SkinHelper _instance = new SkinHelper();

        public static SkinHelper GetInstance()
        {
            return _instance;
        }

        /// <summary>True once Init has run.</summary>
        public bool Initialized { get; private set; }

        public void Init()
        {
            Initialized = true;
        }
    }
}
