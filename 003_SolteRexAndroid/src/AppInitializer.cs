using LanvaVex.ApplicationObjects;

namespace SolteRex.Android
{
    public class AppInitializer : IAppInitializer
    {
        // Registered by Setup; no code calls Initialize, and the Android objects need no start-up work beyond Setup's.
        public void Initialize()
        {
        }
    }
}
