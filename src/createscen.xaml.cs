/*
 * Window that starts a scenario. One button asks for a new .trpnt file path, stores it in the
 * shared work object and resets a temp folder under the current directory. The other button hands
 * control to work's loading handler. Each path ends by closing the window, except a cancelled save
 * dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.IO;

namespace Trustpoint
{
    /// <summary>
    /// Логика взаимодействия для createscen.xaml
    /// </summary>
    public partial class createscen : Window
    {
        public work w;
        public createscen(work ww)
        {
            InitializeComponent();
            w=ww;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            SaveFileDialog op = new SaveFileDialog();
            op.Filter = "Файлы сценария (*.trpnt)|*.trpnt";
            if (op.ShowDialog() == true)
            {
                w.pathc = op.FileName;
                // An existing temp folder is emptied file by file, then removed and recreated.
                // Directory.Delete here is non-recursive, so any subfolder makes it throw and the
                // error window opens.
                if (Directory.Exists(Environment.CurrentDirectory + "/temp"))
                {
                    try
                    {
                        DirectoryInfo di = new DirectoryInfo(Environment.CurrentDirectory + "/temp");

                        foreach (FileInfo file in di.GetFiles())
                        {
                            file.Delete();
                        }

                        Directory.Delete(Environment.CurrentDirectory + "/temp");

                        Directory.CreateDirectory(Environment.CurrentDirectory + "/temp");
                    }
                    catch (Exception ez)
                    {
                        errorform ef = new errorform("Ошибка удаления", "Ошибка удаления временной папки. Общее сообщение: " + ez.Message + " Подробности: " + ez.Source);
                        ef.Show();

                    }
                }
                else
                {
                    Directory.CreateDirectory(Environment.CurrentDirectory + "/temp");
                }
                Close();
            }
            // Runs even when the dialog was cancelled, and recreates temp if the block above
            // failed after removing it; any error here is ignored.
            try
            {
                Directory.CreateDirectory(Environment.CurrentDirectory + "/temp");
            }
            catch { }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            w.Loadc_Click(sender, e);
            Close();
        }
    }
}
