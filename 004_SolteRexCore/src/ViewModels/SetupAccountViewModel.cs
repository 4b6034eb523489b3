/*
 * Subclasses SetupAccountViewModelBase without adding any members or behavior.
 */
namespace SolteRex.Core.ViewModels
{
    public class SetupAccountViewModel : LanvaVex.ViewModels.SetupAccountViewModelBase
    {
        /// <summary>
        /// Only the base class's parameterless constructor runs here.
        /// </summary>
        public SetupAccountViewModel()
        {
        }
    }
}
