/*
 * Tests the static IP bay page, which shows the enclosure's start address, the end address derived
 * from it, the routes and the bay ticks. LeaveStartAddress moves focus away from the start field,
 * which makes the page recompute and check the end address. The apply tests check the device after
 * a good change, and check that each bad address stops apply with its own message and leaves the
 * state unchanged. Other tests open the page with another bay reported, where it is read-only, and
 * with a start address near the top of the range.
 */
using System;
using System.Windows.Forms;
using solmetix.Properties;
using Xunit;

namespace solmetix.Tests
{
    public class ISIPCfgFormTests : PageTest
    {
        /// <summary>
        /// Focusing the start field and then another field makes the start field lose focus, which
        /// triggers the page's end-address update and its check.
        /// </summary>
        static void LeaveStartAddress(ISIPCfgForm page)
        {
            page.startIPAddress.Focus();
            page.subnetMask.Focus();
        }

        [Fact]
        public void ChangedBaySettingsAreOnTheDevice()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                ISIPCfgForm page = Open<ISIPCfgForm>("isipButton");
                Assert.Equal("192.0.2.100", page.startIPAddress.Text);
                // The end address is 15 above the start: 100 gives 115, just as 200 gives 215
                // below.
                Assert.Equal("192.0.2.115", Field<Label>(page, "endIPAddress").Text);
                Assert.Equal("198.51.100.0", page.route1IP.Text);
                Assert.True(page.bay1.Checked && page.bay2.Checked);
                Assert.False(page.bay3.Checked || page.bay16.Checked);

                page.startIPAddress.Text = "192.0.2.200";
                LeaveStartAddress(page);
                Assert.Equal("192.0.2.215", Field<Label>(page, "endIPAddress").Text);
                page.terDNSsrv.Text = "192.0.2.55";
                page.bay3.Checked = true;
                page.bay16.Checked = true;
                Click(page, "apply");

                Assert.Equal(new[] { "Note|" + Resources.ISIPCfg_Ope_takes_few_minutes_Desc, "|" + Resources.ISIPCfg_StaticIPBaySetting_Success }, dialogs.Seen);
                Assert.Equal("192.0.2.200", Device.Value("GET_ENCLOSURE_IP_SETTINGS", "IP_ADDRESS"));
                Assert.Equal("192.0.2.55", Device.Value("GET_ENCLOSURE_IP_SETTINGS", "TER_DNS_SERVER"));
                // Bays 1, 2, 3 and 16 ticked give the mask 0x8007, which is bits 0 to 2 plus bit
                // 15.
                Assert.Equal("0x8007", (string)Device.State.Element("GET_ENCLOSURE_IP_SETTINGS").Element("BAY_ENABLE").Attribute("MASK"));
                // Route 1 keeps its gateway through the apply.
                Assert.Equal("192.0.2.1", (string)Device.State.Element("GET_ENCLOSURE_IP_SETTINGS").Element("STATIC_ROUTE_1").Attribute("GATEWAY"));
                Assert.True(page.bay16.Checked);
            }
        }

        [Fact]
        public void BadAddressStopsTheApplyWithItsOwnMessage()
        {
            string before = Device.State.ToString();
            using (Dialogs dialogs = new Dialogs())
            {
                ISIPCfgForm page = Open<ISIPCfgForm>("isipButton");
                // An unreadable start address gives the first message when focus leaves the field.
                page.startIPAddress.Text = "192.0.2.x";
                LeaveStartAddress(page);
                // A start of 240 gives the octet message when focus leaves the field.
                page.startIPAddress.Text = "192.0.2.240";
                LeaveStartAddress(page);
                // Set back without leaving the field, so the start field raises no further
                // message.
                page.startIPAddress.Text = "192.0.2.100";

                // Both gateways are bad, but apply stops at the first failed check, so only the
                // gateway message appears; once it is corrected, the second apply reaches route 2.
                page.gatewayIP.Text = "192.0.2.300";
                page.route2Gateway.Text = "192.0.2";
                Click(page, "apply");
                page.gatewayIP.Text = "192.0.2.1";
                Click(page, "apply");
                // Five octets make the mask invalid, so the third apply stops there.
                page.subnetMask.Text = "255.255.255.0.0";
                Click(page, "apply");

                Assert.Equal(new[]
                {
                    "|" + Resources.ISIPCfg_InvalidStartIPAddr,
                    "|" + Resources.ISIPCfg_InvalidBegIP_Octed,
                    "Error|" + Resources.NicForm_InvalidGatewayAddr,
                    "Error|" + Resources.AdvNicForm_InvRoute2Gateway,
                    "Error|" + Resources.ISIPCfg_InvalidsubnetAddr,
                }, dialogs.Seen);
                // None of the refused applies may have written anything to the device.
                Assert.Equal(before, Device.State.ToString());
            }
        }

        [Fact]
        public void OtherBayShowsTheValuesWithEverythingDisabled()
        {
            // With the rack's bay set to 2, the page says so in a box and then opens with every
            // control disabled.
            Device.Reset(s => Device.SetValue(s, "GET_RACK_SETTINGS", "BAY", "2"));
            using (Dialogs dialogs = new Dialogs())
            {
                ISIPCfgForm page = Open<ISIPCfgForm>("isipButton");
                Assert.Equal(new[] { "|" + Resources.ISIPCfg_StaticIPBayConfig_Desc }, dialogs.Seen);
                Assert.Equal("192.0.2.100", page.startIPAddress.Text);
                Assert.True(page.bay1.Checked);
                Assert.False(page.startIPAddress.Enabled || page.gatewayIP.Enabled || page.route3Gateway.Enabled);
                Assert.False(page.bay1.Enabled || page.bay16.Enabled);
                Assert.False(Field<Button>(page, "apply").Enabled);
            }
        }

        [Fact]
        public void StartAddressAboveTheLastBlockStillOpensThePage()
        {
            // A start of 241, above the 240 that the start field refuses, still lets the page load
            // the rest of its values without any message.
            Device.Reset(s => Device.SetValue(s, "GET_ENCLOSURE_IP_SETTINGS", "IP_ADDRESS", "192.0.2.241"));
            using (Dialogs dialogs = new Dialogs())
            {
                ISIPCfgForm page = Open<ISIPCfgForm>("isipButton");
                Assert.Equal("192.0.2.241", page.startIPAddress.Text);
                Assert.Equal("198.51.100.0", page.route1IP.Text);
                Assert.True(page.bay2.Checked);
                Assert.Empty(dialogs.Seen);
            }
        }
    }
}
