// Stand-in for the management processor's local command-line configuration utility:
// torrito -f <requestFile> -l <logFile>, with its state kept in torrito.state.xml beside the exe.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace torrito
{
    static class Program
    {
        static readonly string[] Privileges =
            { "ADMIN_PRIV", "REMOTE_CONS_PRIV", "RESET_SERVER_PRIV", "VIRTUAL_MEDIA_PRIV", "CONFIG_ILO_PRIV" };

        static int Main(string[] args)
        {
            string requestPath = null, logPath = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "-f") requestPath = args[++i];
                else if (args[i] == "-l") logPath = args[++i];
            }

            XElement log = new XElement("RIBCL", new XAttribute("VERSION", "2.0"));
            string error = null;
            try
            {
                if (requestPath == null)
                    throw new Exception("Usage: torrito -f <requestFile> -l <logFile>");
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                string statePath = Path.Combine(dir, "torrito.state.xml");
                if (!File.Exists(statePath))
                    File.Copy(Path.Combine(dir, "torrito.seed.xml"), statePath);
                XDocument stateDoc = XDocument.Load(statePath);
                XDocument request;
                try { request = XDocument.Load(requestPath); }
                catch (Exception ex) { throw new Exception("Cannot read request file: " + ex.Message); }

                bool changed = false;
                foreach (XElement login in request.Root.Elements("LOGIN"))
                    foreach (XElement block in login.Elements())
                        foreach (XElement command in block.Elements())
                        {
                            XElement reply = Run(stateDoc.Root, command, ref changed);
                            log.Add(Response("0x0000", "No error"));
                            if (reply != null) log.Add(reply);
                        }
                if (changed) stateDoc.Save(statePath);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                log.Add(Response("0x0001", error));
            }

            if (logPath != null)
            {
                try { File.WriteAllText(logPath, "<?xml version=\"1.0\"?>\n" + log + "\n"); }
                catch (Exception ex) { if (error == null) error = ex.Message; }
            }
            if (error != null)
            {
                Console.Error.WriteLine(error);
                return 1;
            }
            Console.WriteLine("Script succeeded");
            return 0;
        }

        static XElement Response(string status, string message)
        {
            return new XElement("RESPONSE", new XAttribute("STATUS", status), new XAttribute("MESSAGE", message));
        }

        static XElement Run(XElement state, XElement command, ref bool changed)
        {
            string name = command.Name.LocalName;
            XElement users = state.Element("GET_ALL_USER_INFO");
            string login = (string)command.Attribute("USER_LOGIN") ?? "";

            if (name == "GET_USER")
                return WithoutPasswords(new XElement(FindUser(users, login)));
            if (name.StartsWith("GET_"))
            {
                XElement found = state.Element(name);
                if (found == null) throw new Exception(name + " is not supported on this system.");
                return WithoutPasswords(new XElement(found));
            }

            if (name == "ADD_USER")
            {
                if (login == "") throw new Exception("User login name must not be empty.");
                if (users == null) throw new Exception("User accounts are not supported on this system.");
                if (users.Elements("GET_USER").Any(u => (string)u.Attribute("USER_LOGIN") == login))
                    throw new Exception("User login name \"" + login + "\" already exists.");
                XElement user = new XElement("GET_USER",
                    new XAttribute("USER_NAME", (string)command.Attribute("USER_NAME") ?? ""),
                    new XAttribute("USER_LOGIN", login),
                    new XAttribute("PASSWORD", (string)command.Attribute("PASSWORD") ?? ""));
                foreach (string priv in Privileges)
                    user.Add(new XAttribute(priv, ValueOf(command.Element(priv)) ?? "N"));
                users.Add(user);
            }
            else if (name == "MOD_USER")
            {
                XElement user = FindUser(users, login);
                foreach (string field in new[] { "USER_NAME", "USER_LOGIN", "PASSWORD" }.Concat(Privileges))
                {
                    string value = ValueOf(command.Element(field));
                    if (value != null) user.SetAttributeValue(field, value);
                }
            }
            else if (name == "DELETE_USER")
            {
                FindUser(users, login).Remove();
            }
            else if (name.StartsWith("MOD_"))
            {
                XElement target = state.Element("GET_" + name.Substring(4));
                if (target == null) throw new Exception(name + " is not supported on this system.");
                foreach (XElement child in command.Elements())
                {
                    XElement old = target.Element(child.Name);
                    if (old != null) old.ReplaceWith(new XElement(child));
                    else target.Add(new XElement(child));
                }
            }
            else
            {
                throw new Exception("Unknown command " + name + ".");
            }
            changed = true;
            return null;
        }

        static string ValueOf(XElement element)
        {
            return element == null ? null : (string)element.Attribute("VALUE");
        }

        static XElement FindUser(XElement users, string login)
        {
            XElement user = users == null ? null : users.Elements("GET_USER")
                .FirstOrDefault(u => (string)u.Attribute("USER_LOGIN") == login);
            if (user == null) throw new Exception("User login name \"" + login + "\" was not found.");
            return user;
        }

        static XElement WithoutPasswords(XElement element)
        {
            foreach (XElement user in element.DescendantsAndSelf("GET_USER"))
                user.SetAttributeValue("PASSWORD", null);
            return element;
        }
    }
}
