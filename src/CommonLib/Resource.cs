/*
 * Fetches objects from the application's resource table, creating the ResourceManager on first use
 * and reusing it afterwards.
 */
using System;

namespace CommonLib
{
    class Resource
    {
        static System.Resources.ResourceManager rm = null;
        internal static Object GetObject(string name)
        {
            if (rm == null)
            {
                rm =  new System.Resources.ResourceManager("Kakeibo_cs.Properties.Resources",
                    System.Reflection.Assembly.GetExecutingAssembly());
            }
            // Returns null when no resource has this name.
            return rm.GetObject(name);
        }
    }
}
