using System.IO;
using System.IO.Compression;
using Lib.Log;

namespace Client.Update
{
    public class MainWindowViewModel : ModelBase
    {
        private double _progress;

        public string TgtPath { get; set; }
        public string ProjectName { get; set; } = "";
        public string DomainType { get; set; }
        public string uniquePath { get; set; }
        public string tmpPath { get; set; }
        public string VersionString { get; set; }
        public string SrcPath { get; set; }
        public string ParentProcessID { get; set; }

        /// <summary>
        /// From 0 to 100; the window's bars PB and PB0 are bound to it.
        /// </summary>
        public double Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Unpacks the package at SrcPath into the working folder, copies its files over TgtPath,
        /// then deletes the working folder. Runs on a pool thread and touches no UI element.
        /// </summary>
        public void StartUpdate()
        {
            string workPath = Path.Combine(tmpPath, uniquePath);
            ZipFile.ExtractToDirectory(SrcPath, workPath);
            string[] files = Directory.GetFiles(workPath, "*", SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                string target = Path.Combine(TgtPath, Path.GetRelativePath(workPath, files[i]));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(files[i], target, true);
                Progress = (i + 1) * 100.0 / files.Length;
            }
            Directory.Delete(workPath, true);
            Log.Info("Update", "Update to " + VersionString + " done！");
        }
    }
}
