/*
 * Runs FixDate.bat from the executable's own folder in a visible window, waits for it to finish,
 * and prints any exception's message and stack trace to the console.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace FixDate {
    class Program {
        static void Main(string[] args) {
            try {

                Process CMDProcess = new Process();
                string curAppPath = System.AppDomain.CurrentDomain.BaseDirectory;
                CMDProcess.StartInfo.UseShellExecute = true;
                // The working directory is the application's base directory, so the relative batch
                // file name resolves there rather than against the caller's current directory.
                CMDProcess.StartInfo.WorkingDirectory = curAppPath;
                CMDProcess.StartInfo.FileName = @"FixDate.bat";
                CMDProcess.StartInfo.CreateNoWindow = false;
  
                // Start the child process.
                CMDProcess.Start();
                // Blocks until the batch file exits.
                CMDProcess.WaitForExit();
                Thread.Sleep(0);
            }
            catch (Exception commandException) {
                Console.WriteLine("Exception Occurred :{0},{1}", commandException.Message, commandException.StackTrace);
            }
        }
    }
}
