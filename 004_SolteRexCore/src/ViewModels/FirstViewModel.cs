/*
 * Minimal view model with one bindable greeting string that raises a change notification whenever
 * it is set.
 */
using MvvmCross.Core.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class FirstViewModel 
        : MvxViewModel
    {
        private string _hello = "Hello MvvmCross";
        public string Hello
        {
            get { return _hello; }
            set { _hello = value; RaisePropertyChanged(() => Hello); }
        }
    }
}
