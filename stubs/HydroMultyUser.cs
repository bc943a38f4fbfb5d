// Replacement for the maker's HydroMultyUser library, which can't be had: it gives the current user
// a folder of the program's own.
using System;
using System.IO;
using System.Windows.Forms;
using WareForms;

namespace HydroMultyUser
{
    public class HydroMultyUserCore
    {
        /// <summary>
        /// Sets form.ApplicationFolder to the user's application-data folder joined with the
        /// product name, and makes that folder if it is missing.
        /// </summary>
        public void initialiseMultyUserInterface(WareForm form, bool showInterface, string[] commandLine)
        {
            form.ApplicationFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
            Directory.CreateDirectory(form.ApplicationFolder);
        }
    }
}
