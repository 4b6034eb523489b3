/*
 * Start view model with one bindable greeting string; setting it goes through SetProperty to
 * notify bindings.
 */
using MvvmCross.Core.ViewModels;

namespace IxnoRia.ViewModels
{
    public class FirstViewModel
       : MvxViewModel
    {
        private string _hello = "Hello MvvmCross";
        public string Hello
        {
            get { return _hello; }
            set { SetProperty(ref _hello, value); }
        }
    }
}
