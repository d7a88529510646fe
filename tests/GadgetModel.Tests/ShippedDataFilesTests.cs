/*
 * Checks the program's shipped data files through GadgetModel's readers, with paths taken from the
 * shipped App.config. One test finds each getMessage call with a literal code in the project
 * sources and counts its arguments. It then formats that message from the shipped file. The other
 * test reads the shipped INI files and checks the links and buttons they define.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ImageViewerClient.GadgetModel.Utility;
using Xunit;

namespace GadgetModel.Tests
{
    /// <summary>The data files the program ships (ImageViewerClient), read through GadgetModel's own readers.</summary>
    public class ShippedDataFilesTests
    {
        private static readonly string Root = FindRoot();
        private static readonly string AppDir = Path.Combine(Root, "ImageViewerClient");

        private static string FindRoot()
        {
            // The loop below walks up to the first ancestor holding ImageViewerClient.sln; with
            // none, GetDirectoryName ends at null and Path.Combine throws.
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ImageViewerClient.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>A path setting of the shipped App.config, as a full path here.</summary>
        private static string Setting(string key)
        {
            // Single throws if the key is missing or listed twice; backslashes become this
            // platform's separator so the relative paths resolve anywhere.
            string value = XDocument.Load(Path.Combine(AppDir, "App.config")).Descendants("add").Single(a => (string)a.Attribute("key") == key).Attribute("value").Value;
            return Path.Combine(AppDir, value.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>Every getMessage("code", args...) call in the parts' sources, with the number of arguments it passes.</summary>
        private static IEnumerable<(string Code, int Args, string Where)> MessageCalls()
        {
            // Only files under the five project folders count, skipping their bin and obj folders.
            foreach (string file in Directory.GetFiles(Root, "*.cs", SearchOption.AllDirectories)
                .Where(f => Regex.IsMatch(Path.GetRelativePath(Root, f), @"^(GadgetModel|ViewerCommon|AlbumViewer|PhotoViewer|ImageViewerClient)[/\\](?!(bin|obj)[/\\])")))
            {
                string s = File.ReadAllText(file);
                foreach (Match m in Regex.Matches(s, "getMessage\\(\"([A-Z0-9-]+)\""))
                {
                    // Scanning starts after the code's closing quote and stops at the call's own
                    // closing parenthesis, and each top-level comma adds one argument. Example:
                    // getMessage("E-1", a, f(b, c)) counts 2, because the comma inside f(...) is
                    // at depth 1.
                    int args = 0, depth = 0, i = m.Index + m.Length;
                    for (; depth > 0 || s[i] != ')'; i++)
                    {
                        // String literals are skipped whole, stepping over escaped characters, so
                        // commas and parentheses inside them aren't counted.
                        if (s[i] == '"') { for (i++; s[i] != '"'; i++) if (s[i] == '\\') i++; }
                        else if (s[i] == '(') depth++;
                        else if (s[i] == ')') depth--;
                        else if (s[i] == ',' && depth == 0) args++;
                    }
                    yield return (m.Groups[1].Value, args, Path.GetFileName(file));
                }
            }
        }

        [Fact]
        public void EveryMessageTheCodeAsksForIsShippedAndFormatsWithItsCallersArguments()
        {
            // Sets the message file path to the shipped file before Messages is read.
            ConfigurationManager.AppSettings.Set("MessageFilePath", Setting("MessageFilePath"));
            Messages.deleteInstance();
            var calls = MessageCalls().ToList();
            Assert.True(calls.Count > 100);
            // A code also asked for without arguments shows its text as it is, so only the arguments every call passes get a place.
            var placed = calls.GroupBy(c => c.Code).ToDictionary(g => g.Key, g => g.Min(c => c.Args));
            foreach (var call in calls)
            {
                string text = call.Args == 0 ? Messages.GetInstance.getMessage(call.Code)
                    : Messages.GetInstance.getMessage(call.Code, Enumerable.Range(0, call.Args).Select(n => (object)("arg" + n)).ToArray());
                Assert.False(string.IsNullOrEmpty(text), call.Code + " (" + call.Where + ") has no message");
                // Example: a code called once with no arguments and once with two gets 0 places,
                // so neither call's text has to contain arg0.
                for (int n = 0; n < placed[call.Code]; n++) Assert.Contains("arg" + n, text);
            }
        }

        [Fact]
        public void ShippedIniFilesGiveTheLinksTheirCallersOpen()
        {
            // Each link must point at the loopback address. Each order URL must still be an
            // absolute URI containing SID1 after its {0} is filled.
            Assert.StartsWith("http://127.0.0.1:", new IniFile(Setting("LinkOnUpLoaderPath")).IniReadValue("Campaign", "CampaignUrl"));
            IniFile order = new IniFile(Setting("LinkInfoPath"));
            foreach (string section in new[] { "OrderLink_1", "OrderLink_2" })
            {
                Assert.True(Convert.ToDouble(order.IniReadValue(section, "ButtonWidth")) > 0);
                Assert.Matches(@"\p{IsKatakana}", order.IniReadValue(section, "ButtonLetters"));
                Assert.True(Uri.IsWellFormedUriString(string.Format(order.IniReadValue(section, "Url"), "SID1"), UriKind.Absolute));
                Assert.Contains("SID1", string.Format(order.IniReadValue(section, "Url"), "SID1"));
            }
            Assert.StartsWith("http://127.0.0.1:", new IniFile(Setting("AppStorageLinkInfoPath")).IniReadValue("StorageLink", "Url"));
        }
    }
}
