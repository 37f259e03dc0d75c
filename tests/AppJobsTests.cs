using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using RoboTools.Converters;
using RoboTools.Languages;
using RoboTools.ViewModel;
using Xunit;
using ProgramSettings = RoboTools.Properties.Settings;

namespace RoboTools.Tests
{
    // The app jobs behind the menu that run without WPF: language and help.
    public class AppJobsTests
    {
        [Fact]
        public void TheLanguageIsSavedForTheNextStartWhoseTextsAreInIt()
        {
            var ready = new List<string>();
            foreach (string culture in new[] { "pl", "fr", "ru", "en" })
            {
                Controller.SaveCulture(culture);
                ProgramSettings.Default.Reload();
                Assert.Equal(culture, ProgramSettings.Default.Culture);
                // As App applies it at start: the texts come from that culture's satellite.
                CultureInfo ui = new CultureInfo(ProgramSettings.Default.Culture);
                ready.Add(Lang.ResourceManager.GetString("sReady", ui));
                // CharLang is a list index in every language.
                Assert.Equal("0", Lang.ResourceManager.GetString("CharLang", ui));
            }
            Assert.Equal(new[] { "Gotowe", "Prêt", "Готово", "Ready" }, ready);
        }

        [Fact]
        public void EachHelpCommandShowsItsOwnTopicAsXamlWithBoldText()
        {
            var controller = new Controller();
            var commands = new[] { controller.HelpCommand, controller.HelpInfoCommand, controller.HelpWindowsCommand,
                controller.HelpDoorsCommand, controller.HelpPanelDivideCommand, controller.HelpFitCommand,
                controller.HelpDropCapsCommand, controller.HelpKroskCommand, controller.HelpExIntersectionCommand,
                controller.HelpAxeCommand, controller.HelpPunchCommand, controller.HelpCoordsCommand,
                controller.HelpCopyLoadsCommand, controller.HelpStabCommand, controller.HelpStairsCommand,
                controller.HelpWallsToLoadCommand, controller.HelpConstructionToLoadCommand };
            var texts = new HashSet<string>();
            foreach (var command in commands)
            {
                command.Execute(null);
                Assert.True(texts.Add(controller.HelpText));
                // As the help view shows it: well-formed XAML, with bold text and no word lost (the
                // converter drops named entities and keeps the text of b and br).
                XmlDocument xaml = new XmlDocument();
                xaml.LoadXml(HtmlToXamlConverter.ConvertHtmlToXaml(controller.HelpText, false));
                Assert.NotEmpty(xaml.GetElementsByTagName("Bold").Cast<XmlNode>());
                string shown = string.Concat(xaml.GetElementsByTagName("Run").Cast<XmlElement>().Select(run => run.GetAttribute("Text")));
                Assert.Equal(Regex.Replace(controller.HelpText, "<[^>]*>", ""), shown);
            }
        }
    }
}
