/*
 * Each xUnit test gets a fresh temp root holding a target folder with an old a.txt, and Dispose
 * deletes that root. One test updates from a two-entry zip; the other has no zip.
 */
using System;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace Client.Update.Tests
{
    public class MainWindowViewModelTests : IDisposable
    {
        private readonly string _root = Directory.CreateTempSubdirectory().FullName;
        private readonly MainWindowViewModel _viewModel;

        public MainWindowViewModelTests()
        {
            // workPath becomes _root/work; only the first test creates the zip that SrcPath names.
            _viewModel = new MainWindowViewModel
            {
                TgtPath = Directory.CreateDirectory(Path.Combine(_root, "tgt")).FullName,
                tmpPath = _root,
                uniquePath = "work",
                VersionString = "2.0",
                SrcPath = Path.Combine(_root, "update.zip")
            };
            File.WriteAllText(Path.Combine(_viewModel.TgtPath, "a.txt"), "old");
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        [Fact]
        public void StartUpdate_CopiesThePackageOverTheTargetAndReportsProgress()
        {
            // The archive must be disposed, which writes its central directory, before StartUpdate
            // reads it.
            using (ZipArchive zip = ZipFile.Open(_viewModel.SrcPath, ZipArchiveMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("a.txt").Open()))
                {
                    writer.Write("new");
                }
                // The slash puts b.txt in a sub folder, which StartUpdate must create under the
                // target.
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry("sub/b.txt").Open()))
                {
                    writer.Write("b");
                }
            }
            string lastProperty = null;
            double lastProgress = -1;
            // Keeps only the last event: with two files, Progress goes to 50, then (1+1)*100/2 =
            // 100.
            _viewModel.PropertyChanged += (sender, e) =>
            {
                lastProperty = e.PropertyName;
                lastProgress = _viewModel.Progress;
            };

            _viewModel.StartUpdate();

            Assert.Equal("new", File.ReadAllText(Path.Combine(_viewModel.TgtPath, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(_viewModel.TgtPath, "sub", "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(_root, "work")));
            Assert.Equal("Progress", lastProperty);
            Assert.Equal(100, lastProgress);
            // Update.log is only appended to, so only its ending is checked.
            Assert.EndsWith("[Update] Update to 2.0 done！" + Environment.NewLine,
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Update.log")));
        }

        [Fact]
        public void StartUpdate_WithNoPackage_ThrowsAndLeavesTheTargetAlone()
        {
            // Extraction throws before the copy loop, so the target still holds only the old
            // a.txt.
            Assert.Throws<FileNotFoundException>(() => _viewModel.StartUpdate());

            Assert.Equal(new[] { Path.Combine(_viewModel.TgtPath, "a.txt") }, Directory.GetFileSystemEntries(_viewModel.TgtPath));
            Assert.Equal("old", File.ReadAllText(Path.Combine(_viewModel.TgtPath, "a.txt")));
        }
    }
}
