/*
 * Turns the state of the configuration pages into request documents for the utility, one request
 * at a time. Each request is written to the single path given at construction and replaces
 * whatever that file held. Every public method runs begin, adds its command and that command's
 * children through the shared writer, and then runs end. The writer is opened and closed within
 * that one call, so each request must be handed to the utility before the next method is called,
 * and two requests can't be built at once.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace solmetix
{
    /// <summary>
    /// Writes each request for the utility into the request file, as one RIBCL document:
    /// RIBCL / LOGIN / block (RIB_INFO, DIR_INFO, USER_INFO or RACK_INFO) / command.
    /// </summary>
    public class CreateRIBCL
    {
        private string requestFile;
        /// <summary>
        /// Open only between begin and end; each request creates a new writer over the same file.
        /// </summary>
        private XmlWriter writer;

        public CreateRIBCL(string requestFilePar)
        {
            requestFile = requestFilePar;
        }

        /// <summary>
        /// Starts a request: opens the file and writes the header, the login and the block.
        /// </summary>
        private void begin(string block, string mode)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            // XmlWriter.Create with a path creates the file, or truncates an existing one, so each
            // request replaces the one before it.
            writer = XmlWriter.Create(requestFile, settings);
            writer.WriteStartElement("RIBCL");
            writer.WriteAttributeString("VERSION", "2.0");
            writer.WriteStartElement("LOGIN");
            writer.WriteAttributeString("USER_LOGIN", "Administrator");
            writer.WriteAttributeString("PASSWORD", "");
            // The block and LOGIN stay open so that the caller's command element nests inside
            // them, e.g. <RIB_INFO MODE="read"><GET_FW_VERSION /></RIB_INFO>.
            writer.WriteStartElement(block);
            writer.WriteAttributeString("MODE", mode);
        }

        /// <summary>
        /// Closes the block, the login and the document.
        /// </summary>
        private void end()
        {
            // WriteEndDocument closes every element still open, innermost first: the command
            // element that callers start and never end, then the block, LOGIN and RIBCL. Close
            // then flushes the file and releases it so the utility can read it.
            writer.WriteEndDocument();
            writer.Close();
        }

        /// <summary>
        /// Writes a request that holds one command with no content.
        /// </summary>
        private void writeCommand(string block, string mode, string command)
        {
            begin(block, mode);
            // A null value gives an empty element such as <GET_GLOBAL_SETTINGS />.
            writer.WriteElementString(command, null);
            end();
        }

        private void writeValue(string name, string value)
        {
            writer.WriteStartElement(name);
            writer.WriteAttributeString("VALUE", value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Boolean settings go out as the letters Y and N, so a ticked box gives VALUE="Y".
        /// </summary>
        private void writeSwitch(string name, bool on)
        {
            writeValue(name, on ? "Y" : "N");
        }

        public void createGetFwVersionXML()
        {
            writeCommand("RIB_INFO", "read", "GET_FW_VERSION");
        }

        public void createGetGlobalXML()
        {
            writeCommand("RIB_INFO", "read", "GET_GLOBAL_SETTINGS");
        }

        public void createModGlobalXML(GlobalConfigForm form)
        {
            writeModGlobal(form, true);
        }

        /// <summary>
        /// The same as createModGlobalXML without ILO_FUNCT_ENABLED, for a device whose lights-out
        /// function cannot be switched.
        /// </summary>
        public void createModGlobalNLOXML(GlobalConfigForm form)
        {
            writeModGlobal(form, false);
        }

        private void writeModGlobal(GlobalConfigForm form, bool withLightsOut)
        {
            begin("RIB_INFO", "write");
            writer.WriteStartElement("MOD_GLOBAL_SETTINGS");
            // withLightsOut decides only whether ILO_FUNCT_ENABLED comes first. The four other
            // settings are the same in both variants and are always written in this order.
            if (withLightsOut)
                writeSwitch("ILO_FUNCT_ENABLED", form.enableLightsOut.Checked);
            writeSwitch("F8_PROMPT_ENABLED", form.enableRBSU.Checked);
            writeSwitch("F8_LOGIN_REQUIRED", form.enableRBSUlogin.Checked);
            writeSwitch("RBSU_POST_IP", form.showIPinPOST.Checked);
            writeValue("REMOTE_KEYBOARD_MODEL", form.keyboardModel.Text);
            end();
        }

        public void createGet2FactorXML()
        {
            writeCommand("RIB_INFO", "read", "GET_TWOFACTOR_SETTINGS");
        }

        public void createMod2FactorXML(GlobalConfigForm form)
        {
            begin("RIB_INFO", "write");
            writer.WriteStartElement("MOD_TWOFACTOR_SETTINGS");
            writeSwitch("AUTH_TWOFACTOR_ENABLE", form.enable2Factor.Checked);
            end();
        }

        public void createGetOAInfoXML()
        {
            writeCommand("RIB_INFO", "read", "GET_OA_INFO");
        }

        public void createGetNwXML()
        {
            writeCommand("RIB_INFO", "read", "GET_NETWORK_SETTINGS");
        }

        public void createGetSnmpXML()
        {
            writeCommand("RIB_INFO", "read", "GET_SNMP_IM_SETTINGS");
        }

        public void createGetDirXML()
        {
            writeCommand("DIR_INFO", "read", "GET_DIR_CONFIG");
        }

        /// <summary>
        /// Sets the name, SID and privileges of the group selected on the page (1 to 6). The
        /// privileges are the comma list of codes that the page reads back.
        /// </summary>
        public void createModDirGrpXML(AdministerGroups form, LOM mproc, CreateRIBCL xmlWriter)
        {
            // SelectedIndex counts from 0 and the groups count from 1, so the first list entry
            // gives DIR_GRPACCT1_NAME, DIR_GRPACCT1_SID and DIR_GRPACCT1_PRIV.
            string grp = "DIR_GRPACCT" + (form.grpList.SelectedIndex + 1);
            // Each ticked privilege appends a comma and its code, and the leading comma is trimmed
            // off when the value is written. With administrator and virtual media ticked, this
            // builds ",1,4" and sends "1,4"; with none ticked, VALUE is empty.
            string priv = "";
            if (form.privAdminUser.Checked) priv += ",1";
            if (form.privRemoteConsole.Checked) priv += ",2";
            if (form.privVirtualPower.Checked) priv += ",3";
            if (form.privVirtualMedia.Checked) priv += ",4";
            if (form.privConfigureIlo.Checked) priv += ",5";
            begin("DIR_INFO", "write");
            writer.WriteStartElement("MOD_DIR_CONFIG");
            writeValue(grp + "_NAME", form.grpDN.Text);
            writeValue(grp + "_SID", form.grpSID.Text);
            writeValue(grp + "_PRIV", priv.TrimStart(','));
            end();
        }

        public void createGetAllUsersXML()
        {
            writeCommand("USER_INFO", "read", "GET_ALL_USER_INFO");
        }

        public void createGetUserXML(string login)
        {
            // Unlike the settings commands, the login goes into an attribute of GET_USER, not into
            // a VALUE child.
            begin("USER_INFO", "read");
            writer.WriteStartElement("GET_USER");
            writer.WriteAttributeString("USER_LOGIN", login);
            end();
        }

        public void createAddUserXML(UserAccntsForm form)
        {
            begin("USER_INFO", "write");
            // ADD_USER carries the name, login and password as its own attributes, while the
            // privileges follow as VALUE children.
            writer.WriteStartElement("ADD_USER");
            writer.WriteAttributeString("USER_NAME", form.userName.Text);
            writer.WriteAttributeString("USER_LOGIN", form.userLogin.Text);
            writer.WriteAttributeString("PASSWORD", form.password.Text);
            writeUserPrivileges(form);
            end();
        }

        /// <summary>
        /// Modifies the account named oldLogin. The password is sent only when its box is ticked.
        /// </summary>
        public void createModUserXML(UserAccntsForm form, string oldLogin)
        {
            begin("USER_INFO", "write");
            writer.WriteStartElement("MOD_USER");
            // The attribute names the account as it is now, while the USER_LOGIN child carries the
            // login from the page, so the same request can rename the account.
            writer.WriteAttributeString("USER_LOGIN", oldLogin);
            writeValue("USER_NAME", form.userName.Text);
            writeValue("USER_LOGIN", form.userLogin.Text);
            if (form.checkBox1.Checked)
                writeValue("PASSWORD", form.password.Text);
            writeUserPrivileges(form);
            end();
        }

        /// <summary>
        /// Shared by add and modify, so both send all five privilege switches every time. The boxes
        /// map in the same order as the group codes 1 to 5, and virtual power maps to
        /// RESET_SERVER_PRIV.
        /// </summary>
        private void writeUserPrivileges(UserAccntsForm form)
        {
            writeSwitch("ADMIN_PRIV", form.privAdminUser.Checked);
            writeSwitch("REMOTE_CONS_PRIV", form.privRemoteConsole.Checked);
            writeSwitch("RESET_SERVER_PRIV", form.privVirtualPower.Checked);
            writeSwitch("VIRTUAL_MEDIA_PRIV", form.privVirtualMedia.Checked);
            writeSwitch("CONFIG_ILO_PRIV", form.privConfigureIlo.Checked);
        }

        public void createDeleteUserXML(string login)
        {
            begin("USER_INFO", "write");
            writer.WriteStartElement("DELETE_USER");
            writer.WriteAttributeString("USER_LOGIN", login);
            end();
        }

        public void createGetRackInfoXML()
        {
            writeCommand("RACK_INFO", "read", "GET_RACK_SETTINGS");
        }

        public void createGetISIPXML()
        {
            writeCommand("RACK_INFO", "read", "GET_ENCLOSURE_IP_SETTINGS");
        }

        /// <summary>
        /// Writes the bay address settings of the page. Bit n-1 of the mask is bay n.
        /// </summary>
        public void createModISIPXML(ISIPCfgForm form)
        {
            // The array order fixes the bits: bays[i] is bay i+1 and sets bit i.
            CheckBox[] bays = { form.bay1, form.bay2, form.bay3, form.bay4, form.bay5, form.bay6, form.bay7, form.bay8,
                form.bay9, form.bay10, form.bay11, form.bay12, form.bay13, form.bay14, form.bay15, form.bay16 };
            int mask = 0;
            for (int i = 0; i < bays.Length; i++)
                if (bays[i].Checked)
                    mask |= 1 << i;
            begin("RACK_INFO", "write");
            writer.WriteStartElement("MOD_ENCLOSURE_IP_SETTINGS");
            writer.WriteStartElement("BAY_ENABLE");
            // X4 pads the mask to four hex digits. With bays 1 and 3 ticked, the mask is 1 | 4 = 5
            // and is sent as 0x0005; with all sixteen ticked, it is sent as 0xFFFF.
            writer.WriteAttributeString("MASK", "0x" + mask.ToString("X4"));
            writer.WriteEndElement();
            writeValue("IP_ADDRESS", form.startIPAddress.Text);
            writeValue("SUBNET_MASK", form.subnetMask.Text);
            writeValue("GATEWAY_IP_ADDRESS", form.gatewayIP.Text);
            writeValue("DOMAIN_NAME", form.domainName.Text);
            writeValue("PRIM_DNS_SERVER", form.primDNSsrv.Text);
            writeValue("SEC_DNS_SERVER", form.secDNSsrv.Text);
            writeValue("TER_DNS_SERVER", form.terDNSsrv.Text);
            writeValue("PRIM_WINS_SERVER", form.primWINSsrv.Text);
            writeValue("SEC_WINS_SERVER", form.secWINSsrv.Text);
            // All three static routes are always written, each as one element with DESTINATION and
            // GATEWAY attributes rather than VALUE children.
            writeRoute("STATIC_ROUTE_1", form.route1IP.Text, form.route1Gateway.Text);
            writeRoute("STATIC_ROUTE_2", form.route2IP.Text, form.route2Gateway.Text);
            writeRoute("STATIC_ROUTE_3", form.route3IP.Text, form.route3Gateway.Text);
            end();
        }

        private void writeRoute(string name, string destination, string gateway)
        {
            writer.WriteStartElement(name);
            writer.WriteAttributeString("DESTINATION", destination);
            writer.WriteAttributeString("GATEWAY", gateway);
            writer.WriteEndElement();
        }
    }
}
