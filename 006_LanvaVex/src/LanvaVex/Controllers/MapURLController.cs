/*
 * Builds a directions link for an address: an Apple Maps destination URL on iOS and a geo: query
 * URI otherwise, with the address percent-encoded.
 */
using System;
using LanvaVex.ViewModels;

namespace LanvaVex.Controllers
{
  public class MapURLController
  {
    public static string MapURL(string szAddress) 
    {
      if (RenbedorViewModel.OperatingSystem == RenbedorViewModel.OSType.iOS)
        return String.Format("http://maps.apple.com/?daddr={0}", Uri.EscapeDataString(szAddress));
      else
        return String.Format("geo:0,0?q={0}", Uri.EscapeDataString(szAddress));
    }
  }
}
