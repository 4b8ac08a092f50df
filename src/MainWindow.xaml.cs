/*
 * Code-behind for the update window. The argument constructor loads the language dictionary for
 * the current culture, creates the view model and fills it from the command line. On load, the
 * window ends the process whose ID was passed in. When the storyboard completes, the update starts
 * off the UI thread. The other constructor takes a ready view model instead, and the project name
 * decides which logo shows.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Input;
using System.ComponentModel;
using System.Threading.Tasks;
using System.IO.Compression;
using System.Windows.Threading;
using Client.Update.Controls;
using Lib.Log;
using Client.Basic;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Linq;

namespace Client.Update
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        MainWindowViewModel ViewModel = null;
        string _domainType = "";

        public MainWindow(object dataContext)
        {
            InitializeComponent();
            MessageBox.Show(dataContext.ToString());
            // The passed object must be a MainWindowViewModel or the cast throws; this constructor
            // attaches no Loaded handler, so no process is killed.
            DataContext = ViewModel = (MainWindowViewModel)dataContext;
            this.Closing += MainWindow_Closing;
        }

        public MainWindow(string[] args)
        {
            InitializeComponent();
            string culName = System.Globalization.CultureInfo.CurrentCulture.Name;
            // For culture "ko-KR" the source becomes
            // "/Client.Controls;component/Language/ko-KR.xaml"; the first merged dictionary must
            // hold a LanguageManager under that key.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                (Application.Current.Resources.MergedDictionaries[0]["LanguageManager"] as LanguageManager).Language.Source = new Uri("/Client.Controls;component/Language/" + culName + ".xaml", UriKind.RelativeOrAbsolute);
            }));

            DataContext = ViewModel = new MainWindowViewModel();
            this.Closing += MainWindow_Closing;
            this.Loaded += MainWindow_Loaded;
            // With no arguments the view model keeps its defaults. Otherwise at least eight are
            // required, and indices 0 through 7 are read.
            if (args.Count() == 0)
            {
                return;
            }
            // Indices do not follow assignment order: 2 goes to DomainType, 3 to uniquePath and 4
            // to tmpPath.
            ViewModel.TgtPath = args[0];
            ViewModel.ProjectName = args[1];
            ViewModel.tmpPath = args[4];
            ViewModel.uniquePath = args[3];
            ViewModel.DomainType = _domainType = args[2];

            ViewModel.VersionString = args[5];
            ViewModel.SrcPath = args[6];
            ViewModel.ParentProcessID = args[7];
            
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a ParentProcessID, or once that process has exited, nothing is killed.
            Process process = int.TryParse(ViewModel.ParentProcessID, out int parentId)
                ? Process.GetProcesses().FirstOrDefault(p => p.Id == parentId)
                : null;
            if (process != null)
            {
                process.Kill();
                Log.Info("Update", "Kill Parent Process！Loaded！2");
            }
        }
        private void MainWindow_Closing(object sender, System.EventArgs e)
        {
            // Runs on every close, including the one started by CloseButton_Click.
            System.Windows.MessageBox.Show("Canceled！");
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void CloseButton2_Click(object sender, RoutedEventArgs e)
        {
            // Each click adds 10 until the bar reaches 100; the next click resets it to 10, so
            // from 0 it goes 10, 20, …, 100, 10.
            if (PB.Value < 100)
            {
                PB.Value += 10;
            }
            else
            {
                PB.Value = 10;
            }
        }
        //Window drag
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held, which this MouseLeftButtonDown handler
            // guarantees.
            this.DragMove();
        }

        private void Storyboard_Completed(object sender, System.EventArgs e)
        {
            // StartUpdate runs on a thread-pool thread so the completion handler returns at once
            // and the window keeps responding.
            Task.Run(() =>
            {
                    ViewModel.StartUpdate();
            });
        }

        private void KRLOGO_Loaded(object sender, RoutedEventArgs e)
        {
            // Lowercasing first makes the match case-insensitive, so "Telbezo" also shows CNLOGO
            // and hides KRLOGO.
            if (ViewModel.ProjectName.ToLower() == "telbezo")
            {
                KRLOGO.Visibility = Visibility.Hidden;
                CNLOGO.Visibility = Visibility.Visible;
            }
            else
            {
                KRLOGO.Visibility = Visibility.Visible;
                CNLOGO.Visibility = Visibility.Hidden;
            }
        }

        private void CNLOGO_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
