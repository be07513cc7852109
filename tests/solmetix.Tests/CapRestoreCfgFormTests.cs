/*
 * Tests capture and restore of the device's settings through a zip package. Capture writes the
 * package to a fixed temp path, and the tests open that zip to read its XML entries back. The
 * restore tests change the device after capturing, untick some parts, restore from the package and
 * check that only the ticked parts come back. Each test also checks that no restore or readme
 * files, zips or logs are left behind in the program folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using solmetix.Properties;
using Xunit;

namespace solmetix.Tests
{
    public class CapRestoreCfgFormTests : PageTest
    {
        /// <summary>
        /// All tests share this one temp path, so Capture deletes it first; an existing file would
        /// otherwise bring up the overwrite prompt.
        /// </summary>
        readonly string zipPath = Path.Combine(Path.GetTempPath(), "solmetix-capture.zip");

        /// <summary>
        /// Opens the page, points capture at zipPath and clicks capture; the returned page is
        /// reused by the tests that go on to restore.
        /// </summary>
        CapRestoreCfgForm Capture()
        {
            File.Delete(zipPath);
            CapRestoreCfgForm page = Open<CapRestoreCfgForm>("capRestoreButton");
            Field<TextBox>(page, "capturePath").Text = zipPath;
            Click(page, "captureButton");
            return page;
        }

        /// <summary>
        /// Parses one named zip entry as XML, and disposes the entry's reader once the element is
        /// loaded.
        /// </summary>
        static XElement Entry(ZipFile zip, string name)
        {
            using (Stream s = zip[name].OpenReader())
                return XElement.Load(s);
        }

        /// <summary>
        /// Lists the program folder's files whose names match package entries, zips or logs; after
        /// any capture or restore this is expected to be empty.
        /// </summary>
        static string[] LeftInProgramFolder()
        {
            return Directory.GetFiles(Application.StartupPath).Select(Path.GetFileName)
                .Where(f => f.StartsWith("Restore_") || f.StartsWith("restore_") || f.StartsWith("readme_") || f.EndsWith(".zip") || f.EndsWith(".log")).ToArray();
        }

        [Fact]
        public void CaptureZipsTheDevicesSettings()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                Capture();
                Assert.Empty(dialogs.Seen);
            }
            using (ZipFile zip = ZipFile.Read(zipPath))
            {
                // Sorting ignores case, so the Restore_ and restore_ names fall into one order;
                // for example "restore_configuration.bat" sorts between
                // "Restore_2factor_Settings.xml" and "Restore_Directory_Settings.xml".
                Assert.Equal(new[] { "readme_for_Capture_n_Restore.txt", "Restore_2factor_Settings.xml", "restore_configuration.bat", "Restore_Directory_Settings.xml",
                    "Restore_Global_Settings.xml", "Restore_Network_Settings.xml", "Restore_snmp_Settings.xml", "Restore_User_Settings.xml" },
                    zip.EntryFileNames.OrderBy(n => n.ToLowerInvariant()));
                // Spot checks: one value from each settings entry must match the device as it was
                // at capture time.
                Assert.Equal("192.0.2.10", (string)Entry(zip, "Restore_Network_Settings.xml").Descendants("IP_ADDRESS").Single().Attribute("VALUE"));
                Assert.Equal("Y", (string)Entry(zip, "Restore_Global_Settings.xml").Descendants("F8_PROMPT_ENABLED").Single().Attribute("VALUE"));
                Assert.Equal("2,3", (string)Entry(zip, "Restore_Directory_Settings.xml").Descendants("DIR_GRPACCT2_PRIV").Single().Attribute("VALUE"));
                Assert.Equal("operator", (string)Entry(zip, "Restore_User_Settings.xml").Descendants("MOD_USER").Last().Attribute("USER_LOGIN"));
                Assert.Equal("192.0.2.60", (string)Entry(zip, "Restore_snmp_Settings.xml").Descendants("SNMP_ADDRESS_1").Single().Attribute("VALUE"));
                Assert.Equal("N", (string)Entry(zip, "Restore_2factor_Settings.xml").Descendants("AUTH_TWOFACTOR_ENABLE").Single().Attribute("VALUE"));
            }
            Assert.Empty(LeftInProgramFolder());
        }

        [Fact]
        public void RestoreSetsBackTheTickedParts()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                CapRestoreCfgForm page = Capture();
                // The device changes only after the capture, so the package still holds the
                // earlier values that a restore should bring back.
                Device.Change(s =>
                {
                    Device.SetValue(s, "GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED", "N");
                    Device.SetValue(s, "GET_DIR_CONFIG", "DIR_GRPACCT2_PRIV", "1");
                    // The last user element is the operator account, the same one the capture test
                    // reads as the last MOD_USER.
                    s.Element("GET_ALL_USER_INFO").Elements().Last().SetAttributeValue("ADMIN_PRIV", "Y");
                });

                Field<TextBox>(page, "restorePath").Text = zipPath;
                // With network, user, SNMP and two-factor unticked, only the global and directory
                // parts are restored, so the ADMIN_PRIV change must survive.
                foreach (string part in new[] { "networkConfig", "userConfig", "snmpConfig", "twofactorConfig" })
                    Field<CheckBox>(page, part).Checked = false;
                Click(page, "restoreButton");

                Assert.Equal(new[] { Resources.CapRestoreCfgForm_Res_Conf + "|" + Resources.CapRestoreCfgForm_ResConf_Complete }, dialogs.Seen);
            }
            Assert.Equal("Y", Device.Value("GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED"));
            // "2,3" is the captured value, which shows that the directory part was restored.
            Assert.Equal("2,3", Device.Value("GET_DIR_CONFIG", "DIR_GRPACCT2_PRIV"));
            // Still "Y" as set after the capture: the unticked user part was left alone.
            Assert.Equal("Y", (string)Device.User("operator").Attribute("ADMIN_PRIV"));
            Assert.Empty(LeftInProgramFolder());
        }

        [Fact]
        public void DeclinedOverwriteKeepsTheZipAndLeavesRestoreWorking()
        {
            // The first dialog, the overwrite prompt, is answered No; once the queue is empty,
            // later dialogs are answered OK.
            using (Dialogs dialogs = new Dialogs(DialogResult.No))
            {
                CapRestoreCfgForm page = Capture();
                Device.Change(s => Device.SetValue(s, "GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED", "N"));
                // The second capture finds the existing zip, and declining keeps the first
                // package, which still holds F8_PROMPT_ENABLED as Y.
                Click(page, "captureButton");
                Assert.Equal(new[] { "Note|" + Resources.CapRestoreCfgForm_FileAlreadyExist }, dialogs.Seen);
                Assert.Empty(LeftInProgramFolder());

                Field<TextBox>(page, "restorePath").Text = zipPath;
                // Only the global part stays ticked, so this restore puts back just the global
                // settings from the kept zip.
                foreach (string part in new[] { "networkConfig", "dirConfig", "userConfig", "snmpConfig", "twofactorConfig" })
                    Field<CheckBox>(page, part).Checked = false;
                Click(page, "restoreButton");
                Assert.Equal(Resources.CapRestoreCfgForm_Res_Conf + "|" + Resources.CapRestoreCfgForm_ResConf_Complete, dialogs.Seen.Last());
            }
            // "Y" proves the restore used the first capture and not the state that was later
            // changed to N.
            Assert.Equal("Y", Device.Value("GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED"));
            Assert.Empty(LeftInProgramFolder());
        }

        [Fact]
        public void RestoreTakesTheChosenPackageAndKeepsOneInTheProgramFolder()
        {
            // A file with the package's name in the program folder, first filled as a leftover and
            // later used as the package to restore from.
            string inProgramFolder = Path.Combine(Application.StartupPath, Path.GetFileName(zipPath));
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    CapRestoreCfgForm page = Capture();
                    foreach (string part in new[] { "networkConfig", "dirConfig", "userConfig", "snmpConfig", "twofactorConfig" })
                        Field<CheckBox>(page, part).Checked = false;
                    // The File.Copy below does not overwrite, so it can only succeed if the first
                    // restore removed this leftover file.
                    File.WriteAllText(inProgramFolder, "left by an earlier restore");
                    Device.Change(s => Device.SetValue(s, "GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED", "N"));
                    Field<TextBox>(page, "restorePath").Text = zipPath;
                    Click(page, "restoreButton");
                    Assert.Equal("Y", Device.Value("GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED"));

                    // The second restore reads its package directly from the program folder.
                    File.Copy(zipPath, inProgramFolder);
                    Device.Change(s => Device.SetValue(s, "GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED", "N"));
                    Field<TextBox>(page, "restorePath").Text = inProgramFolder;
                    Click(page, "restoreButton");
                    string complete = Resources.CapRestoreCfgForm_Res_Conf + "|" + Resources.CapRestoreCfgForm_ResConf_Complete;
                    Assert.Equal(new[] { complete, complete }, dialogs.Seen);
                }
                Assert.Equal("Y", Device.Value("GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED"));
                // The package picked from the program folder is kept, unlike the working files,
                // and still matches the captured zip byte for byte.
                Assert.Equal(new[] { Path.GetFileName(zipPath) }, LeftInProgramFolder());
                Assert.Equal(File.ReadAllBytes(zipPath), File.ReadAllBytes(inProgramFolder));
            }
            finally
            {
                // The delete runs in finally so that a failed assert doesn't leave a zip in the
                // program folder for the next test's LeftInProgramFolder check.
                File.Delete(inProgramFolder);
            }
        }
    }
}
