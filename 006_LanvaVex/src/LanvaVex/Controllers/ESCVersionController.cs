/*
 * Compares two version strings numerically, one component at a time, where each run of digits is a
 * component. Dots, letters and other separators are ignored. A null string makes Regex.Matches
 * throw.
 */
using System;
using System.Text.RegularExpressions;
using SolveTia;

namespace LanvaVex.Controllers
{
    public static class ESCVersionController
    {
        // Returns 1 if version1 > version2
        // Returns -1 if version2 > version1
        // Returns 0 if same version
        public static int compareVersion(string Version1, string Version2)
        {
            int nbSubVersions;

            int retour = 0;

            // Each digit run is one match: "v1.10-b3" gives 1, 10 and 3. A run too large for Int32
            // makes Convert.ToInt32 throw OverflowException.
            Regex MyReg = new Regex(@"([\d]+)");

            MatchCollection MyCol1 = MyReg.Matches(Version1);
            MatchCollection MyCol2 = MyReg.Matches(Version2);

            if (MyCol1.Count > MyCol2.Count)
                nbSubVersions = MyCol2.Count;
            else
                nbSubVersions = MyCol1.Count;

            // The first differing component decides the result numerically, not as text: for
            // "1.10" against "1.9", 10 > 9 gives 1.
            for (int c = 0; nbSubVersions > c; c++)
            {
                if (Convert.ToInt32(MyCol1[c].Value) > Convert.ToInt32(MyCol2[c].Value))
                {
                    retour = 1;
                    break;

                }
                else if (Convert.ToInt32(MyCol1[c].Value) < Convert.ToInt32(MyCol2[c].Value))
                {
                    retour = -1;
                    break;
                }

            }

            // When the shared components are equal, any nonzero extra component on the longer side
            // decides. "1.2.0" against "1.2" gives 0, and "1.2.1" against "1.2" gives 1.
            if (retour == 0)
            {
                for (int c = nbSubVersions; MyCol1.Count > c; c++)
                {
                    if (Convert.ToInt32(MyCol1[c].Value) > 0)
                    {
                        retour = 1;
                        break;
                    }
                }
                for (int c = nbSubVersions; MyCol2.Count > c; c++)
                {
                    if (Convert.ToInt32(MyCol2[c].Value) > 0)
                    {
                        retour = -1;
                        break;
                    }
                }
            }

            return retour;
        }
    }
}
