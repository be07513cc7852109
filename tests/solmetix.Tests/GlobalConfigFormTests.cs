/*
 * Tests the global settings page: the values it shows from the device, what apply sends, and when
 * it asks first. A two-factor change is sent only after its confirmation is accepted, while other
 * changes go straight through. Two tests reset the device first, one adding an enclosure reply and
 * one naming a later processor, and check which controls are locked or hidden. The last test opens
 * the page while the utility gives no readable reply.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using solmetix.Properties;
using Xunit;

namespace solmetix.Tests
{
    public class GlobalConfigFormTests : PageTest
    {
        /// <summary>
        /// Every successful apply ends with this box, which has an empty title.
        /// </summary>
        static readonly string success = "|" + Resources.GlobalConfigForm_GlobalSettingsModSuccess;

        [Fact]
        public void ChangedSettingIsAppliedWithoutConfirmation()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                GlobalConfigForm page = Open<GlobalConfigForm>("globalButton");
                Assert.True(page.enableLightsOut.Checked);
                Assert.True(page.enableRBSU.Checked);
                Assert.False(page.enableRBSUlogin.Checked);
                Assert.True(page.showIPinPOST.Checked);
                Assert.Equal("US", page.keyboardModel.Text);
                Assert.False(page.enable2Factor.Checked);

                // Unticking enableRBSU is expected to come out on the device as F8_PROMPT_ENABLED
                // set to N.
                page.enableRBSU.Checked = false;
                Click(page, "applyButton");

                Assert.Equal("N", Device.Value("GET_GLOBAL_SETTINGS", "F8_PROMPT_ENABLED"));
                Assert.Equal(new[] { success }, dialogs.Seen);
                Assert.False(page.enableRBSU.Checked);
            }
        }

        [Fact]
        public void TwoFactorChangeIsSentOnlyAfterConfirmation()
        {
            string confirm = "Confirm|" + Resources.GlobalConfigForm_iLOSettingsModified_Desc;
            GlobalConfigForm page;
            // Cancel answers the confirmation, so this first apply must send nothing and
            // two-factor stays N.
            using (Dialogs dialogs = new Dialogs(DialogResult.Cancel))
            {
                page = Open<GlobalConfigForm>("globalButton");
                page.enable2Factor.Checked = true;
                Click(page, "applyButton");
                Assert.Equal(new[] { confirm }, dialogs.Seen);
                Assert.Equal("N", Device.Value("GET_TWOFACTOR_SETTINGS", "AUTH_TWOFACTOR_ENABLE"));
            }
            // The page stays open across both Dialogs scopes; with OK the same pending change is
            // confirmed again and sent, so the confirmation is followed by the success box.
            using (Dialogs dialogs = new Dialogs(DialogResult.OK))
            {
                Click(page, "applyButton");
                Assert.Equal(new[] { confirm, success }, dialogs.Seen);
                Assert.Equal("Y", Device.Value("GET_TWOFACTOR_SETTINGS", "AUTH_TWOFACTOR_ENABLE"));
                Assert.True(page.enable2Factor.Checked);
            }
        }

        [Fact]
        public void LightsOutIsLockedOnAndNotSentWhenTheEnclosureAnswers()
        {
            // With a GET_OA_INFO block present, the page shows lights-out ticked and disabled even
            // though ILO_FUNCT_ENABLED is N on the device.
            Device.Reset(s =>
            {
                s.Add(new XElement("GET_OA_INFO", new XElement("IPADDRESS", new XAttribute("VALUE", "192.0.2.200"))));
                Device.SetValue(s, "GET_GLOBAL_SETTINGS", "ILO_FUNCT_ENABLED", "N");
            });
            using (Dialogs dialogs = new Dialogs())
            {
                GlobalConfigForm page = Open<GlobalConfigForm>("globalButton");
                Assert.True(page.enableLightsOut.Checked);
                Assert.False(page.enableLightsOut.Enabled);

                page.enableRBSUlogin.Checked = true;
                Click(page, "applyButton");

                Assert.Equal(new[] { success }, dialogs.Seen);
                Assert.Equal("Y", Device.Value("GET_GLOBAL_SETTINGS", "F8_LOGIN_REQUIRED"));
                // Still N: the apply sent the login change but not the locked lights-out value.
                Assert.Equal("N", Device.Value("GET_GLOBAL_SETTINGS", "ILO_FUNCT_ENABLED"));
            }
        }

        [Fact]
        public void LaterGenerationHidesTwoFactorAndKeyboard()
        {
            // Only the processor name changes, and naming iLO4 is enough for the page to hide two
            // of its controls.
            Device.Reset(s => s.Element("GET_FW_VERSION").SetAttributeValue("MANAGEMENT_PROCESSOR", "iLO4"));
            using (Dialogs dialogs = new Dialogs())
            {
                GlobalConfigForm page = Open<GlobalConfigForm>("globalButton");
                Assert.False(page.enable2Factor.Visible);
                Assert.False(page.keyboardModel.Visible);
                Assert.True(page.enableRBSU.Visible);
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void UnreadableReplyStillOpensThePage()
        {
            // The program is started and shown before the reply-less utility goes in, so only the
            // page's own loading meets the unreadable reply.
            main = Program.Start();
            main.Show();
            using (Dialogs dialogs = new Dialogs())
            using (new UtilityWithoutReply())
            {
                Click(main, "globalButton");
                // Single also shows that exactly one such page was opened.
                Assert.True(Application.OpenForms.OfType<GlobalConfigForm>().Single().Visible);
                Assert.Empty(dialogs.Seen);
            }
        }
    }
}
