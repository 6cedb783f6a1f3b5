using System;
using System.IO;
using System.Windows;
using Microsoft.Expression.Interactivity.Media;
using System.Windows.Threading;

namespace Trustpoint
{
    /// <summary>
    /// Логика взаимодействия для presentation.xaml
    /// </summary>
    public partial class presentation : Window
    {
        /// <summary>
        /// Ссылка на рабочую область
        /// </summary>
        private work ww;
        /// <summary>
        /// Таймер для изменения полосы прогресса видео
        /// </summary>
        public DispatcherTimer timer;
        /// <summary>
        /// While false, timerTick leaves the slider alone; rootpanel clears it on pause and sets it
        /// on resume.
        /// </summary>
        public bool dou = true;

        public presentation(work w)
        {
            InitializeComponent();
            ww = w;
        }
        /// <summary>
        /// Растягивание окна на весь экран
        /// </summary>
        /// <param name="left"></param>
        public void fill(int left)
        {
            
            // Requires a second display: AllScreens[1] throws IndexOutOfRangeException with only
            // one attached. The window takes that screen's position and size.
            System.Windows.Forms.Screen s = System.Windows.Forms.Screen.AllScreens[1];
            this.Left = s.Bounds.Left;
            this.Top = s.Bounds.Top;
            this.Width = s.Bounds.Width;
            this.Height = s.Bounds.Height;
        }

        private void Video_MediaOpened(object sender, RoutedEventArgs e)
        {
            // Slider range is the media length in seconds, e.g. 90.5 for a 1:30.5 clip;
            // NaturalDuration holds a TimeSpan only once the media is opened.
            ww.slider.Maximum = video.NaturalDuration.TimeSpan.TotalSeconds;

            // Audio has no picture, so the fade-in is skipped; any other extension fades in over
            // one second.
            if (Path.GetExtension(video.Source.ToString()) == ".mp3" || Path.GetExtension(video.Source.ToString()) == ".wma")
            {
            }
            else
            {
                showvideo.Storyboard.Begin();
            }
            // The timer of the media shown before stops, so pause, resume and the saved interval
            // act on the only one that ticks.
            if (timer != null)
            {
                timer.Stop();
            }
            timer = new DispatcherTimer();
            timer.Tick += timerTick;
            
            try
            {
                // Interval is prcount whole seconds, 10 by default; a negative saved value makes
                // the setter throw and falls back to 2 seconds.
                timer.Interval = new TimeSpan(0, 0, Properties.Settings.Default.prcount);
            }
            catch
            {
                timer.Interval = new TimeSpan(0, 0, 2);
                MessageBox.Show("error while setting saved value in presentation.xaml.cs - Иван почини @support_dev");
            }
            timer.Start();
        }
        /// <summary>
        /// каждый тик таймера, если слайдер меняется программно
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerTick(object sender, EventArgs e)
        {
            if (dou)
            {
                // Position is copied in seconds, e.g. 42.3 at 0:42.3.
                ww.slider.Value = video.Position.TotalSeconds;
            }
        }
    }
}
