using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Threading;

namespace Trustpoint
{
    /// <summary>
    /// Operator panel for a running presentation: pause, resume, update check and saving the
    /// interval.
    /// </summary>
    public partial class rootpanel : Window
    {
        public presentation p=null;
        public work w=null;
        /// <summary>
        /// Таймер проверки обновлений, один на панель
        /// </summary>
        private DispatcherTimer timer;
        public rootpanel(work ww, presentation pp)
        {
            InitializeComponent();
            p=pp;
            w=ww;
            // val starts with the saved interval in seconds.
            val.Text = Properties.Settings.Default.prcount.ToString();
        }
        /// <summary>
        /// Пауза таймера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // p.timer stays null until media opens in p, so pressing earlier lands in the
                // catch; the same holds for resume and save.
                p.timer.Stop();
                p.timer.IsEnabled = false;
                p.dou = false;
                MessageBox.Show("Успешно");
            }catch
            {
                MessageBox.Show("Ошибка");
            }
        }
        /// <summary>
        /// Возобновление таймера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseDown_1(object sender, RoutedEventArgs e)
        {
            try
            {
                p.timer.Start();
                p.dou = true;
                MessageBox.Show("Успешно");
            }
            catch
            {
                MessageBox.Show("Ошибка");
            }
        }
        /// <summary>
        /// Запуск проверки версии
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseDown_2(object sender, RoutedEventArgs e)
        {
            // The check runs on a tick, first after one second; each tick then sets the interval
            // to 1000 seconds, so it repeats every 16 min 40 s. Another press makes no second timer,
            // it brings the next check to one second again.
            if (timer == null)
            {
                timer = new DispatcherTimer();
                timer.Tick += timerTick;
            }
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Start();
        }
        /// <summary>
        /// Synchronous: blocks the UI thread until the whole response body is read and returned as
        /// text.
        /// </summary>
        private static string GET(string Url)
        {
            WebRequest req = WebRequest.Create(Url);
            using (WebResponse resp = req.GetResponse())
            {
                StreamReader sr = new StreamReader(resp.GetResponseStream());
                string Out = sr.ReadToEnd();
                sr.Close();
                return Out;
            }
        }
        /// <summary>
        /// Запуск проверки обновлений, результат в messagebox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timerTick(object sender, EventArgs e)
        {
            (sender as DispatcherTimer).Interval = new TimeSpan(0, 0, 1000);
            try
            {
                string serverver = GET("https://updates.example/trver.txt").Trim();
                // Match with the version setting (default 1.0) without the surrounding white space,
                // so any other difference shows the notice.
                if (serverver != Properties.Settings.Default.version)
                {
                    MessageBox.Show("Доступна новая версия: " + serverver + "\nВаша версия является устаревшей: " + Properties.Settings.Default.version + "\nДля обновления постетите сайт updates.example:");

                }
            }
            catch
            {
                // Any failure, network or otherwise, is reported as a connection problem.
                MessageBox.Show("Ошибка при проверке обновлений! Проверьте подключение к интернету");
            }
        }
        /// <summary>
        /// Сохранение таймаута
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The interval is set before saving: non-numeric or out-of-range text, a negative
                // value or a null timer throws first, so such a value is never stored.
                p.timer.Interval = new TimeSpan(0, 0, Convert.ToInt32(val.Text));
                Properties.Settings.Default.prcount = Convert.ToInt32(val.Text);
                Properties.Settings.Default.Save();
                MessageBox.Show("Успешно");
            }
            catch
            {
                try
                {
                    // Falls back to 2 seconds; the inner catch covers a null timer. The stored
                    // setting keeps its previous value.
                    p.timer.Interval = new TimeSpan(0, 0, 2);
                    val.Text = "2";
                }
                catch
                {
                    
                }
                MessageBox.Show("Ошибка");
            }
        }
    }
}
