 
/*
 * Declares a single operation, CreateTech, which returns a string.
 */
using SolveTia;
using SolveTia.Models;
 

using LanvaVex.ApplicationObjects;


namespace GarviLio.Core.ApplicationObjects
{
    public interface IMobileDemoInterface
    {
        string CreateTech();
    }
}
