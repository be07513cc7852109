/*
 * Drives the group administration page from the main window and checks what its apply writes to
 * the device state. One test selects the second group, edits its name, SID and privilege boxes,
 * and applies. It then reads that group back from the device, confirms the first group is
 * untouched and checks that the selection is cleared. Another test applies three times with
 * incomplete input and expects one message per check and a device state unchanged as text. The
 * last test loads a group while the utility gives no readable reply and expects empty fields and
 * no dialog.
 */
using System.Windows.Forms;
using solmetix.Properties;
using Xunit;

namespace solmetix.Tests
{
    public class AdministerGroupsTests : PageTest
    {
        [Fact]
        public void ChangedGroupIsOnTheDevice()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                AdministerGroups page = Open<AdministerGroups>("groupsButton");
                // The page opens with nothing selected, so the detail fields stay empty until a
                // selection loads them.
                Assert.Equal(-1, page.grpList.SelectedIndex);
                Assert.Equal("", page.grpDN.Text);

                // Index 1 is the second group, whose settings the device keeps under the
                // DIR_GRPACCT2 keys asserted after the apply.
                page.grpList.SelectedIndex = 1;
                Assert.Equal("CN=Operators,CN=Users,DC=example,DC=test", page.grpDN.Text);
                Assert.True(page.privRemoteConsole.Checked);
                Assert.True(page.privVirtualPower.Checked);
                Assert.False(page.privAdminUser.Checked);

                page.grpDN.Text = "CN=Media,CN=Users,DC=example,DC=test";
                page.grpSID.Text = "S-1-5-21-1000";
                page.privRemoteConsole.Checked = false;
                page.privVirtualMedia.Checked = true;
                page.privConfigureIlo.Checked = true;
                Click(page, "applyButton");

                // Dialogs records each box as "title|message", so the leading bar means the
                // success box has an empty title.
                Assert.Equal(new[] { "|" + Resources.AdministerGroups_DirGrpModSuccess }, dialogs.Seen);
                Assert.Equal("CN=Media,CN=Users,DC=example,DC=test", Device.Value("GET_DIR_CONFIG", "DIR_GRPACCT2_NAME"));
                Assert.Equal("S-1-5-21-1000", Device.Value("GET_DIR_CONFIG", "DIR_GRPACCT2_SID"));
                Assert.Equal("3,4,5", Device.Value("GET_DIR_CONFIG", "DIR_GRPACCT2_PRIV"));
                // Group 1 is read back to show that the apply wrote only the selected group.
                Assert.Equal("CN=Administrators,CN=Users,DC=example,DC=test", Device.Value("GET_DIR_CONFIG", "DIR_GRPACCT1_NAME"));
                Assert.Equal("1,2,3,4,5", Device.Value("GET_DIR_CONFIG", "DIR_GRPACCT1_PRIV"));
                // A successful apply leaves the list with no selection again.
                Assert.Equal(-1, page.grpList.SelectedIndex);
            }
        }

        [Fact]
        public void ChecksStopTheRequestWithTheirMessage()
        {
            // The whole state is kept as text, so any write by one of the refused applies would
            // show up as a difference.
            string before = Device.State.ToString();
            using (Dialogs dialogs = new Dialogs())
            {
                AdministerGroups page = Open<AdministerGroups>("groupsButton");
                // With no group selected, apply stops with the "select a group" message.
                Click(page, "applyButton");

                // With index 4 selected, the next apply is expected to stop with the message
                // asking for a group name.
                page.grpList.SelectedIndex = 4;
                Click(page, "applyButton");

                // Once a name is given, the third apply reaches the privilege check and stops
                // there.
                page.grpDN.Text = "CN=Empty,DC=example,DC=test";
                Click(page, "applyButton");

                Assert.Equal(new[] { "|" + Resources.AdministerGroups_SelGrp, "|" + Resources.AdministerGroups_SpecifySecGrp, "|" + Resources.AdministerGroups_NoAccessPrivGrp }, dialogs.Seen);
                Assert.Equal(before, Device.State.ToString());
            }
        }

        [Fact]
        public void UnreadableReplyLeavesTheGroupCleared()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                AdministerGroups page = Open<AdministerGroups>("groupsButton");
                // The reply-less utility is in place only for the load caused by this selection,
                // and the real file is back before the asserts run.
                using (new UtilityWithoutReply())
                    page.grpList.SelectedIndex = 0;
                Assert.Equal("", page.grpDN.Text);
                Assert.False(page.privAdminUser.Checked);
                Assert.Empty(dialogs.Seen);
            }
        }
    }
}
