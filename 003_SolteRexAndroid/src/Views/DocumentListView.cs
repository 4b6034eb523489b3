/*
 * Document list screen that inflates its layout; its typed ViewModel property is null when the
 * base view model is another type.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Documents", Theme = "@style/CustomTheme")]
    public class DocumentListView : RenbedorActivity
    {
        public new DocumentListViewModel ViewModel => base.ViewModel as DocumentListViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.DocumentListView);
        }
    }
}
