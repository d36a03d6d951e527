using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using System;

namespace AutoCadCommandsExtension
{
    /// <summary>
    /// Runs when the assembly is loaded into the host.
    /// </summary>
    public class Inicialization : IExtensionApplication
    {
        void IExtensionApplication.Initialize()
        {
            // A document may not be open at load time; with none, MdiActiveDocument is null
            // and no message is written.
            Application.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("Initialized EVBERA.AutoCadCommandsExtension.dll");

        }
        void IExtensionApplication.Terminate()
        {
            // Console output is not shown in the host's command line.
            Console.WriteLine("Cleaning up...");
        }
    }
}
