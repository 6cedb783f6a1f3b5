/*
 * Window that shows the title and message text it is given; the other windows create it and call
 * Show after failures.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Trustpoint
{
    /// <summary>
    /// Логика взаимодействия для errorform.xaml
    /// </summary>
    public partial class errorform : Window
    {
        public errorform(string title,string text)
        {
            InitializeComponent();
            tt.Text= text;
            tl.Text= title;
        }
    }
}
