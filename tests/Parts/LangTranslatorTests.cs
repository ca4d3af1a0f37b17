/*
 * Checks that LangTranslator reads language files from a fresh temp folder, once in UTF-16 for
 * code page 950 and once in UTF-8 without a BOM for code page 10082. Each test sets the working
 * directory, reloads the language list, selects the code page and translates. Every path ends by
 * selecting DEFAULT_CODEPAGE again, because the current language is held statically and other
 * tests would otherwise see it. The files hold an [Info] section with CodePage, Version and
 * Sample, and a [Text] section of tab-separated source and translated text.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using LangTranslationLib;
using Xunit;

namespace Tests.Parts
{
    public class LangTranslatorTests
    {
        [Fact]
        public void LanguageFileTranslatesControlsOfAForm()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lng" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Encoding.Unicode writes UTF-16 little-endian with a byte order mark.
            File.WriteAllText(Path.Combine(dir, "big5.lng"),
                "[Info]\r\nCodePage\t950\r\nVersion\t1\r\nSample\t中文\r\n[Text]\r\nOpen\t開啟\r\n", Encoding.Unicode);
            LangTranslator.SetWorkingDirectory(dir);
            // This must follow SetWorkingDirectory, or the new file would not be among the listed
            // languages.
            LangTranslator.GetAllLanguageInformation();
            Assert.True(LangTranslator.IsCodePageExisting("950"));

            LangTranslator.SetCurrentLanguageCodePage("950");
            var form = new Form();
            var button = new Button { Text = "Open" };
            var other = new Label { Text = "Close" };
            form.Controls.Add(button);
            form.Controls.Add(other);
            // Only controls whose text has an entry change. "Close" has none in this file, so the
            // label keeps its text.
            LangTranslator.TranslateAllControls(form.Controls);

            Assert.Equal("開啟", button.Text);
            Assert.Equal("Close", other.Text);
            LangTranslator.SetCurrentLanguageCodePage(LangTranslator.DEFAULT_CODEPAGE);
            // With the default code page selected, Translate returns its input unchanged.
            Assert.Equal("Open", LangTranslator.Translate("Open"));
        }

        [Fact]
        public void Utf8LanguageFileIsListedAndTranslates()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lng" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "hr.lng"),
                "[Info]\r\nCodePage\t10082\r\nVersion\t1\r\nSample\tHrvatski\r\n[Text]\r\nClose\tZatvori\r\n", new UTF8Encoding(false));
            LangTranslator.SetWorkingDirectory(dir);
            LangTranslator.GetAllLanguageInformation();
            Assert.True(LangTranslator.IsCodePageExisting("10082"));

            LangTranslator.SetCurrentLanguageCodePage("10082");
            Assert.Equal("Zatvori", LangTranslator.Translate("Close"));
            LangTranslator.SetCurrentLanguageCodePage(LangTranslator.DEFAULT_CODEPAGE);
        }
    }
}
