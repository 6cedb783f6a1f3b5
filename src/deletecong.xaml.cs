/*
 * Window that only shows a message naming a file, without its folder. It removes nothing itself.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.IO;

namespace Trustpoint
{
    public partial class deletecong : Window
    {
        public deletecong(string path)
        {
            InitializeComponent();
            name.Text = "Файл " + Path.GetFileName(path) + " будет удален из сценария";
        }
    }
}
