/*
 * Checks GetString on the default manager: one name gives a different caption per culture, an
 * unknown name gives null, and an unknown culture gives an empty string.
 */
using PelneFen;
using Xunit;

namespace PelneFenTests
{
    /// <summary>
    /// Localized strings through GetString.
    /// </summary>
    public class StringTests
    {
        [Fact]
        public void DefaultTableGivesCaptionInBothLanguages()
        {
            ClassResourceManager objResourceManager = new ClassResourceManager();
            Assert.Equal("Open (Ctrl+O)", objResourceManager.GetString("Open (Ctrl)", "en-US"));
            Assert.Equal("Öffnen (Strg+O)", objResourceManager.GetString("Open (Ctrl)", "de-DE"));
        }

        [Fact]
        public void MissingNameGivesNullAndFailuresGiveEmpty()
        {
            ClassResourceManager objResourceManager = new ClassResourceManager();
            Assert.Null(objResourceManager.GetString("No such name", "en-US"));
            Assert.Equal("", objResourceManager.GetString("Save", "no such culture"));

            // A manager built with a null first argument returns an empty string even for a name
            // the default table has.
            ClassResourceManager objFailedManager = new ClassResourceManager(null, typeof(ClassResourceManager).Assembly);
            Assert.Equal("", objFailedManager.GetString("Save", "en-US"));
        }
    }//End of Class
}//End Namespace
