/*
 * Tests the user accounts page against the device's user list. Add, edit and delete each go
 * through the page's buttons and are checked both on the device and in the page's list, and delete
 * acts only after a Yes. The last two tests check that the device's own error text for a duplicate
 * login reaches the user. They also check that each input check stops an add with its own note,
 * while an overlong login only brings a caution.
 */
using System.Linq;
using System.Windows.Forms;
using solmetix.Properties;
using Xunit;

namespace solmetix.Tests
{
    public class UserAccntsFormTests : PageTest
    {
        /// <summary>
        /// userList is read through Field, which fetches the field by reflection whether it is
        /// public or not.
        /// </summary>
        static ListBox List(UserAccntsForm page)
        {
            return Field<ListBox>(page, "userList");
        }

        /// <summary>
        /// Fills the four text boxes that add and edit both read when apply is clicked.
        /// </summary>
        static void Fill(UserAccntsForm page, string name, string login, string password, string confirm)
        {
            page.userName.Text = name;
            page.userLogin.Text = login;
            page.password.Text = password;
            page.confirmPassword.Text = confirm;
        }

        [Fact]
        public void AddedAccountIsOnTheDevice()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                UserAccntsForm page = Open<UserAccntsForm>("usersButton");
                Assert.Equal(new[] { "Administrator", "operator" }, List(page).Items.Cast<string>());
                // When the page opens, the first account is selected and shown with its fields
                // disabled.
                Assert.Equal(0, List(page).SelectedIndex);
                Assert.Equal("Administrator", page.userName.Text);
                Assert.True(page.privAdminUser.Checked);
                Assert.False(page.userName.Enabled);

                Click(page, "addButton");
                Fill(page, "Jane Roe", "jane", "secret123", "secret123");
                page.privRemoteConsole.Checked = true;
                Click(page, "applyButton");

                Assert.Equal(new[] { "|" + Resources.UserAccntsForm_UserAddedSuccess }, dialogs.Seen);
                Assert.Equal("Jane Roe", (string)Device.User("jane").Attribute("USER_NAME"));
                Assert.Equal("Y", (string)Device.User("jane").Attribute("REMOTE_CONS_PRIV"));
                // Only remote console was ticked, so ADMIN_PRIV is N.
                Assert.Equal("N", (string)Device.User("jane").Attribute("ADMIN_PRIV"));
                Assert.Contains("jane", List(page).Items.Cast<string>());
            }
        }

        [Fact]
        public void EditedAccountIsChangedOnTheDevice()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                UserAccntsForm page = Open<UserAccntsForm>("usersButton");
                List(page).SelectedItem = "operator";
                Click(page, "editButton");
                page.userName.Text = "Night Operator";
                // Changing the login renames the account, so the old login no longer exists on the
                // device.
                page.userLogin.Text = "nightop";
                page.privAdminUser.Checked = true;
                Click(page, "applyButton");

                Assert.Equal(new[] { "|" + Resources.UserAccntsForm_SettingsModSuccess }, dialogs.Seen);
                Assert.Null(Device.User("operator"));
                Assert.Equal("Night Operator", (string)Device.User("nightop").Attribute("USER_NAME"));
                Assert.Equal("Y", (string)Device.User("nightop").Attribute("ADMIN_PRIV"));
                // No password was entered during the edit, so the device keeps the stored one.
                Assert.Equal("oper1234", (string)Device.User("nightop").Attribute("PASSWORD"));
                Assert.Contains("nightop", List(page).Items.Cast<string>());
            }
        }

        [Fact]
        public void DeletedAccountIsGoneOnlyAfterYes()
        {
            // The question is the resource text followed by the login and a closing quote and
            // question mark.
            string question = Resources.UserAccntsForm_ConfirmDeletion + "|" + Resources.UserAccntsForm_DeleteUser_Desc + "operator'?";
            // The first delete prompt is answered No and the second Yes, and the success box after
            // that gets OK.
            using (Dialogs dialogs = new Dialogs(DialogResult.No, DialogResult.Yes))
            {
                UserAccntsForm page = Open<UserAccntsForm>("usersButton");
                List(page).SelectedItem = "operator";
                Click(page, "deleteButton");
                Assert.NotNull(Device.User("operator"));

                List(page).SelectedItem = "operator";
                Click(page, "deleteButton");
                Assert.Equal(new[] { question, question, "|" + Resources.UserAccntsForm_UserDeletedSuccess }, dialogs.Seen);
                Assert.Null(Device.User("operator"));
                Assert.Equal(new[] { "Administrator" }, List(page).Items.Cast<string>());
            }
        }

        [Fact]
        public void AddOfAnExistingLoginShowsTheDevicesMessage()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                UserAccntsForm page = Open<UserAccntsForm>("usersButton");
                Click(page, "addButton");
                Fill(page, "Another", "operator", "secret123", "secret123");
                Click(page, "applyButton");

                // Single: the duplicate add produces exactly one dialog, an error that carries the
                // device's own wording.
                string error = dialogs.Seen.Single();
                Assert.StartsWith("Error|" + Resources.ExecuteTorritoCLI_ErrEncounted, error);
                Assert.Contains("\"operator\" already exists", error);
                // The existing account keeps its original name.
                Assert.Equal("Operator", (string)Device.User("operator").Attribute("USER_NAME"));
            }
        }

        [Fact]
        public void ChecksStopTheRequestWithTheirMessage()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                UserAccntsForm page = Open<UserAccntsForm>("usersButton");
                // Each case holds the name, login, password, confirmation and expected dialog; a
                // blank name counts as empty, and "short" brings the length message ending in 8.
                string[][] cases =
                {
                    new[] { " ", "bob", "secret123", "secret123", "Note|" + Resources.UserAccntsForm_UserNameCannotEmpty },
                    new[] { "Bob", "", "secret123", "secret123", "Note|" + Resources.UserAccntsForm_UserLoginNameCannotEmpty },
                    new[] { "Bob", "bob", "secret123", "secret124", "Note|" + Resources.UserAccntsForm_PasswordNotMatch },
                    new[] { "Bob", "bob", "  secret123", "  secret123", "Note|" + Resources.UserAccntsForm_PasswordNoLeadingSpaces },
                    new[] { "Bob", "bob", "short", "short", "|" + Resources.UserAccntsForm_PasswordLengthAdd + "8" },
                };
                foreach (string[] c in cases)
                {
                    Click(page, "addButton");
                    Fill(page, c[0], c[1], c[2], c[3]);
                    Click(page, "applyButton");
                    // Only the newest dialog is compared, so each case must add exactly one, which
                    // the count after the loop confirms.
                    Assert.Equal(c[4], dialogs.Seen.Last());
                }
                Assert.Equal(cases.Length, dialogs.Seen.Count);
                // Still two accounts: none of the refused adds reached the device.
                Assert.Equal(2, Device.State.Element("GET_ALL_USER_INFO").Elements().Count());

                Click(page, "addButton");
                Fill(page, "Long", "a.very.long.login.name", "secret123", "secret123");
                Click(page, "applyButton");
                // The long login brings a caution, yet the account is still created.
                Assert.Equal("Caution|" + Resources.UserAccntsForm_UserLoginNameLengthRestriction, dialogs.Seen[cases.Length]);
                Assert.NotNull(Device.User("a.very.long.login.name"));
            }
        }
    }
}
