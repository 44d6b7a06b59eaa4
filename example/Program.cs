using System;
using System.Collections.Generic;
using PelneFen;

namespace PelneFenExample
{
    /// <summary>
    /// A caller of the library: prints a few localized strings and the shortcut-key map.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Entry point.
        /// </summary>
        public static void Main()
        {
            ClassResourceManager objResourceManager = new ClassResourceManager();
            // Runs the default language, then German, so each name shows both captions.
            foreach (string strLanguage in new string[] { ClassResourceManager.setLanguage, "de-DE" })
            {
                foreach (string strName in new string[] { "Open (Ctrl)", "Save", "Exit" })
                {
                    Console.WriteLine(strLanguage + " " + strName + " = " + objResourceManager.GetString(strName, strLanguage));
                }//foreach
            }//foreach
            // An unknown culture gives an empty string rather than null, and the quotes make it
            // visible.
            Console.WriteLine("no such culture Save = \"" + objResourceManager.GetString("Save", "no such culture") + "\"");

            // Each key is the sum of one command's key codes.
            foreach (KeyValuePair<int, string> objShortcutKey in objResourceManager.m_dictShortcutKeys)
            {
                Console.WriteLine("key " + objShortcutKey.Key + " = " + objShortcutKey.Value);
            }//foreach
        }//End Main
    }//End of Class
}//End Namespace
