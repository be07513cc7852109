using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace solmetix
{
    /// <summary>
    /// Runs the management processor's utility (torrito.exe in the program's folder) on a request
    /// file. The utility writes its reply into the log file; its standard output and standard
    /// error go into the output and error files.
    /// </summary>
    public class ExecuteTorritoCLI
    {
        public enum ExitCodes
        {
            TORRITO_FILE_NAME_NOT_FOUND = 25
        }

        private string xmlLogFile;

        public ExecuteTorritoCLI(string xmlInputPar, string xmlOutputPar, string xmlErrorPar, string logFilePar)
        {
            xmlLogFile = logFilePar;
        }

        /// <summary>
        /// Runs "torrito -f input -l log" and returns its exit code, or
        /// TORRITO_FILE_NAME_NOT_FOUND when the utility is not in the program's folder.
        /// </summary>
        public int ExecuteUtility(string xmlInput, string xmlOutput, string xmlError, MessageDialog msgDialog, string extraArgs)
        {
            string utility = Path.Combine(Application.StartupPath, "torrito.exe");
            if (!File.Exists(utility))
                return (int)ExitCodes.TORRITO_FILE_NAME_NOT_FOUND;
            return Run(utility, "-f \"" + xmlInput + "\" -l \"" + xmlLogFile + "\" " + extraArgs, xmlOutput, xmlError);
        }

        /// <summary>
        /// Starts a program, writes its standard output and standard error into the given files
        /// (a null name drops that stream, and so does an empty stream for the error file) and
        /// returns its exit code.
        /// </summary>
        internal static int Run(string program, string arguments, string outputFile, string errorFile)
        {
            Process process = new Process();
            process.StartInfo.FileName = program;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.Start();
            Task<string> errorText = process.StandardError.ReadToEndAsync();
            string outputText = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            if (outputFile != null)
                File.WriteAllText(outputFile, outputText);
            if (errorFile != null && (errorText.Result.Length > 0 || File.Exists(errorFile)))
                File.WriteAllText(errorFile, errorText.Result);
            return process.ExitCode;
        }

        /// <summary>
        /// Builds the dialog that tells of the utility's error, with the error file's text (or
        /// the output file's when the error file is empty). The caller shows it.
        /// </summary>
        public MessageDialog HandleTorritoCliError(int exitCode, string xmlOutput, string xmlError, MessageDialog msgDialog)
        {
            MessageDialog dialog = new MessageDialog("Error", Properties.Resources.ExecuteTorritoCLI_ErrEncounted + exitCode, true, false);
            if (File.Exists(xmlError) && new FileInfo(xmlError).Length > 0)
                dialog.showErrorDetail(xmlError);
            else
                dialog.showDetail(xmlOutput);
            return dialog;
        }
    }
}
