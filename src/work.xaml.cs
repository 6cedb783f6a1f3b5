using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace Trustpoint
{
    /// <summary>
    /// Рабочая область: элементы сценария по порядку, их файлы лежат во временной папке temp.
    /// </summary>
    public partial class work : Window
    {
        /// <summary>
        /// Файл сценария (*.trpnt): zip-архив файлов из temp
        /// </summary>
        public string pathc;
        /// <summary>
        /// Открытая презентация, null пока её не открыли
        /// </summary>
        public presentation p;
        /// <summary>
        /// Файл в temp со списком элементов: строка на элемент, тип, табуляция, имя файла
        /// </summary>
        private const string listname = "scenario.txt";

        private string temp
        {
            get { return Environment.CurrentDirectory + "/temp"; }
        }

        public work()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Started with a scenario as its argument, as an opened .trpnt file starts it, work loads
        /// it; otherwise createscen asks for a new or an existing scenario.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                load(args[1]);
            }
            else
            {
                new createscen(this).Show();
            }
        }

        /// <summary>
        /// Открытие сценария
        /// </summary>
        public void Loadc_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Файлы сценария (*.trpnt)|*.trpnt";
            if (op.ShowDialog() == true)
            {
                load(op.FileName);
            }
        }

        /// <summary>
        /// Empties temp, unpacks the scenario into it and lists its elements.
        /// </summary>
        private void load(string path)
        {
            try
            {
                list.Items.Clear();
                Directory.CreateDirectory(temp);
                foreach (string file in Directory.GetFiles(temp))
                {
                    File.Delete(file);
                }
                ZipFile.ExtractToDirectory(path, temp);
                foreach (string line in File.ReadAllLines(Path.Combine(temp, listname)))
                {
                    list.Items.Add(line);
                }
                pathc = path;
            }
            catch (Exception ee)
            {
                errorform ef = new errorform("Ошибка открытия", "Общее сообщение: " + ee.Message + " Подробности: " + ee.Source);
                ef.Show();
            }
        }

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            new newelement(this).Show();
        }

        /// <summary>
        /// Copies the file into temp, never over a file already there, and lists it with its type.
        /// </summary>
        public void adda(string path, string type)
        {
            File.Copy(path, Path.Combine(temp, Path.GetFileName(path)));
            list.Items.Add(type + "\t" + Path.GetFileName(path));
        }

        /// <summary>
        /// Type and file in temp of the selected element.
        /// </summary>
        private string[] selected()
        {
            string[] el = ((string)list.SelectedItem).Split('\t');
            el[1] = Path.Combine(temp, el[1]);
            return el;
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string file = selected()[1];
                new deletecong(file).Show();
                File.Delete(file);
                list.Items.RemoveAt(list.SelectedIndex);
            }
            catch (Exception ee)
            {
                errorform ef = new errorform("Ошибка удаления", "Общее сообщение: " + ee.Message + " Подробности: " + ee.Source);
                ef.Show();
            }
        }

        /// <summary>
        /// Сохранение сценария: temp со списком элементов упаковывается в pathc вместо прежнего файла
        /// </summary>
        private void Savec_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                File.WriteAllLines(Path.Combine(temp, listname), list.Items.Cast<string>());
                File.Delete(pathc);
                ZipFile.CreateFromDirectory(temp, pathc);
            }
            catch (Exception ee)
            {
                errorform ef = new errorform("Ошибка сохранения", "Общее сообщение: " + ee.Message + " Подробности: " + ee.Source);
                ef.Show();
            }
        }

        /// <summary>
        /// Opens the presentation on the second screen and the operator panel beside it.
        /// </summary>
        private void Present_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                presentation pp = new presentation(this);
                pp.fill(0);
                pp.Show();
                p = pp;
                new rootpanel(this, p).Show();
            }
            catch (Exception ee)
            {
                errorform ef = new errorform("Ошибка презентации", "Общее сообщение: " + ee.Message + " Подробности: " + ee.Source);
                ef.Show();
            }
        }

        /// <summary>
        /// Shows the selected element on the presentation in place of what was shown before.
        /// </summary>
        private void Show_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string[] el = selected();
                // Closing the media also stops its sound; stopping the fade-in hides the picture again.
                p.video.Source = null;
                p.showimage.Storyboard.Stop();
                if (el[0] == "image")
                {
                    p.img.Source = new BitmapImage(new Uri(el[1]));
                    p.showimage.Storyboard.Begin();
                }
                else
                {
                    // Once opened, presentation.Video_MediaOpened fades a video in and moves slider.
                    p.video.Source = new Uri(el[1]);
                    p.video.Play();
                }
            }
            catch (Exception ee)
            {
                errorform ef = new errorform("Ошибка показа", "Общее сообщение: " + ee.Message + " Подробности: " + ee.Source);
                ef.Show();
            }
        }
    }
}
