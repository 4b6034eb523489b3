#pragma warning disable 1591

// The resource ids this library names; the values are the app's (SolteRex.Android.Resource), as the build maps them.
namespace MiriZa.Android
{
	public partial class Resource
	{
		
		public partial class Raw
		{
			
			public const int umcfg = 2131099649;
		}
	}
}
#pragma warning restore 1591
