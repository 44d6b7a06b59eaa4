/*
 * Tests how ClassResourceManager turns the key XML into its shortcut map, where each command's key
 * codes are summed into one dictionary key and the command name is the value. Most tests swap in
 * their own XML through LoadKeys and restore the shipped file afterwards, which the shipped-file
 * test relies on.
 */
using System.Collections.Generic;
using System.IO;
using PelneFen;
using Xunit;

namespace PelneFenTests
{
    /// <summary>
    /// The shortcut-key map read from XML/KeyCommands.xml beside the library's assembly. Every test
    /// that reads or rewrites that file is in this class, so that they run one after another.
    /// </summary>
    public class ShortcutKeyTests
    {
        private static readonly string m_strKeyFile = Path.GetDirectoryName(
            typeof(ClassResourceManager).Assembly.Location) + "/XML/KeyCommands.xml";

        /// <summary>
        /// Puts p_strXml in place of the key file (none when null), loads a manager, and puts the shipped file back.
        /// </summary>
        private static Dictionary<int, string> LoadKeys(string p_strXml)
        {
            // Read before the delete so the finally block can put the exact shipped bytes back; if
            // the file is absent this throws before anything changes.
            byte[] arrShipped = File.ReadAllBytes(m_strKeyFile);
            try
            {
                File.Delete(m_strKeyFile);
                if (p_strXml != null)
                    File.WriteAllText(m_strKeyFile, "<Commands>" + p_strXml + "</Commands>");
                // The manager reads the file while it is constructed, so its map reflects the
                // substitute even though the shipped file is back before the caller sees it.
                return new ClassResourceManager().m_dictShortcutKeys;
            }
            finally
            {
                File.WriteAllBytes(m_strKeyFile, arrShipped);
            }
        }

        [Fact]
        public void ShippedFileLoadsUnderSummedCodes()
        {
            Dictionary<int, string> dictExpected = new Dictionary<int, string>
            {
                { 112, "Help" }, { 131151, "Open" }, { 131155, "Save" }, { 262259, "Exit" }
            };
            Assert.Equal(dictExpected, new ClassResourceManager().m_dictShortcutKeys);
        }

        [Fact]
        public void OneToFourKeysAreSummedAndFiveGiveZero()
        {
            // Two gives 10+20=30, Three 100+200+300=600 and Four 10000, while five keys give 0
            // rather than their sum of 5.
            Dictionary<int, string> dictKeys = LoadKeys(
                "<C name='One'><K code='1'/></C>"
                + "<C name='Two'><K code='10'/><K code='20'/></C>"
                + "<C name='Three'><K code='100'/><K code='200'/><K code='300'/></C>"
                + "<C name='Four'><K code='1000'/><K code='2000'/><K code='3000'/><K code='4000'/></C>"
                + "<C name='Five'><K code='1'/><K code='1'/><K code='1'/><K code='1'/><K code='1'/></C>");
            Dictionary<int, string> dictExpected = new Dictionary<int, string>
            {
                { 1, "One" }, { 30, "Two" }, { 600, "Three" }, { 10000, "Four" }, { 0, "Five" }
            };
            Assert.Equal(dictExpected, dictKeys);
        }

        [Fact]
        public void FirstCommandForASumWins()
        {
            // Both commands sum to 105 whatever the key order; only First is kept, so a later
            // command with the same sum neither replaces it nor stops loading.
            Dictionary<int, string> dictKeys = LoadKeys(
                "<C name='First'><K code='100'/><K code='5'/></C>"
                + "<C name='Second'><K code='5'/><K code='100'/></C>");
            Assert.Equal(new Dictionary<int, string> { { 105, "First" } }, dictKeys);
        }

        [Fact]
        public void BadNodesAreSkippedAndLaterCommandsLoad()
        {
            // A non-numeric code, a command without a name and a comment node are each skipped,
            // and Good still loads after them.
            Dictionary<int, string> dictKeys = LoadKeys(
                "<C name='NotANumber'><K code='x'/></C>"
                + "<C><K code='7'/></C>"
                + "<!-- a comment -->"
                + "<C name='Good'><K code='8'/></C>");
            Assert.Equal(new Dictionary<int, string> { { 8, "Good" } }, dictKeys);
        }

        [Fact]
        public void NoFileGivesEmptyMap()
        {
            Assert.Empty(LoadKeys(null));
        }
    }//End of Class
}//End Namespace
