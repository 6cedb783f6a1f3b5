/*
 * Writes three default values under the current user's Software\Classes for each association: the
 * extension points to the ProgId, the ProgId holds the description, and its open command runs the
 * executable on the opened file.
 */
using Microsoft.Win32;

namespace Trustpoint
{
    /// <summary>
    /// Writes file-type registrations for the current user under HKEY_CURRENT_USER\Software\Classes.
    /// </summary>
    public static class FileAssociations
    {
        public static void Register(params FileAssociation[] associations)
        {
            using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes"))
            {
                foreach (FileAssociation a in associations)
                {
                    SetDefault(classes, a.Extension, a.ProgId);
                    SetDefault(classes, a.ProgId, a.FileTypeDescription);
                    // Quoting both the executable and %1 keeps a path with spaces as one argument.
                    SetDefault(classes, a.ProgId + @"\shell\open\command", "\"" + a.ExecutableFilePath + "\" \"%1\"");
                }
            }
        }

        private static void SetDefault(RegistryKey root, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(name))
            {
                key.SetValue("", value);
            }
        }
    }
}
