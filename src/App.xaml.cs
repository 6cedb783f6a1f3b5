using System.Reflection;
using System.Windows;

namespace Trustpoint
{
    /// <summary>
    /// Opens work; the program ends when work closes, since the presentation has no title bar.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Scenario files open in this program, which then loads the file given as its argument.
            FileAssociations.Register(new FileAssociation
            {
                Extension = ".trpnt",
                ProgId = "Trustpoint.Scenario",
                FileTypeDescription = "Файл сценария Trustpoint",
                ExecutableFilePath = Assembly.GetEntryAssembly().Location
            });
            base.OnStartup(e);
        }
    }
}
