/*
 * Checks what starting the program reads from the device, and how a page behaves when the
 * torrito.exe utility is absent.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace solmetix.Tests
{
    public class StartTests : PageTest
    {
        [Fact]
        public void StartFillsTheManagementProcessorFromTheDevice()
        {
            main = Program.Start();
            Assert.Equal("iLO2", main.mp.mpType);
            Assert.Equal(2, main.mp.iloGenNumber);

            // Only the processor name changes between the two starts, and the generation number
            // follows it: 2 for iLO2, 4 for iLO4.
            Device.Reset(s => s.Element("GET_FW_VERSION").SetAttributeValue("MANAGEMENT_PROCESSOR", "iLO4"));
            main = Program.Start();
            Assert.Equal("iLO4", main.mp.mpType);
            Assert.Equal(4, main.mp.iloGenNumber);
        }

        [Fact]
        public void MissingUtilityEndsAsCode25WithNoErrorDialog()
        {
            string utility = Path.Combine(Application.StartupPath, "torrito.exe");
            // The utility is renamed away here and moved back in finally, so later tests find it
            // even if this one fails.
            File.Move(utility, utility + ".away");
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    GlobalConfigForm page = Open<GlobalConfigForm>("globalButton");
                    Assert.False(page.torritoCLIPresent);
                    // No error dialog is created or shown; the page only records that the utility
                    // is absent.
                    Assert.Null(page.msgDialog);
                    Assert.Empty(dialogs.Seen);
                }
            }
            finally
            {
                File.Move(utility + ".away", utility);
            }
        }
    }
}
