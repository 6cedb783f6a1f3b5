/*
 * Window for adding one media file to the work object. The user picks a file, and its extension
 * preselects the sound, video or image choice. The finish button passes the stored path and type
 * string to work.adda, and shows an error window if that throws.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using Microsoft.Win32;

namespace Trustpoint
{
    public partial class newelement : Window
    {
        public work ww;
        public string patha;
        public string type;
        public newelement(work w)
        {
            InitializeComponent();
            ww = w;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Открытие проводника для выбора файла
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            // A cancelled dialog leaves the earlier path, type and button state unchanged.
            if (op.ShowDialog() == true)
            {
                // The extension is compared with its dot and regardless of case, so ".MP3" is sound.
                string tt = Path.GetExtension(op.FileName).ToLowerInvariant();
                patha = op.FileName;
                
                path.Text = patha;
                // The finish button is enabled first and is disabled again only when the extension
                // matches no category, for example a .txt file.
                fin.IsEnabled = true;
                if (tt == ".mp3" || tt == ".wma" || tt == ".ogg")
                {
                    music.IsChecked = true;
                    status.Text = "Тип определен(звук)";
                    status.Foreground = Brushes.Green;
                }
                else if (tt == ".mp4" || tt == ".wmv" || tt == ".avi" || tt == ".mov")
                {
                    video.IsChecked = true;
                    status.Text = "Тип определен(видео)";
                    status.Foreground = Brushes.Green;
                }
                else if (tt == ".png" || tt == ".jpg" || tt == ".jpeg" || tt == ".bmp" || tt == ".gif")
                {
                    image.IsChecked = true;
                    status.Text = "Тип определен(изображение)";
                    status.Foreground = Brushes.Green;
                }
                else
                {
                    // The path stays set, so picking a type by hand re-enables finishing through
                    // the type handlers below.
                    fin.IsEnabled = false;
                    status.Text = "Ошибка. Мы не смогли отнести выбраный файл ни к одной категории. Выберете тип вручную";
                    status.Foreground = Brushes.Red;
                }
            }
        }

        /// <summary>
        /// Добавление файла в список
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // type holds whatever the last type handler set; it stays null if none has run.
                ww.adda(patha, type);
                Close();
            }
            catch (System.Exception ee)
            {
                errorform er = new errorform("Ошибка добавления", "Общее сообщение: " + ee.Message + " Подробности: " + ee.Source);
                er.Show();
            }

        }

        /// <summary>
        /// Each type handler stores its type string and enables finishing only once a file path
        /// exists; the fin null check covers a call made before the button has been created.
        /// </summary>
        private void Video_Checked(object sender, RoutedEventArgs e)
        {
            type = "video";
            if (fin != null) fin.IsEnabled = patha != null;
        }

        private void Image_Checked(object sender, RoutedEventArgs e)
        {
            type = "image";
            if (fin != null) fin.IsEnabled = patha != null;
        }

        private void Music_Checked(object sender, RoutedEventArgs e)
        {
            type = "music";
            if (fin != null) fin.IsEnabled = patha != null;
        }
    }
}
