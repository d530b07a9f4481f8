/*
 * Tests that drive the frmDeepUnzip form through its own controls. They build zip archives under a
 * temporary Root folder, fill in the source and destination text boxes and click Go. They then
 * pump the message loop until the message list ends with "Finished." and check the extracted files
 * and messages. Dispose removes Root after each test, and a separate test checks that TempDeleter
 * hands out unused ".zip" paths and deletes them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace DeepUnzip.Tests
{
    public class frmDeepUnzipTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives every test instance its own folder, so runs never share or clash
        /// over files.
        /// </summary>
        string Root = Path.Combine(Path.GetTempPath(), "DeepUnzipTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }

        /// <summary>
        /// NamesAndContents alternates entry name and content: a name ending in "/" becomes a
        /// directory entry and its paired value is ignored (null works), a string becomes text
        /// content, and anything else must be a byte array.
        /// </summary>
        private string MakeZip(string ZipPath, params object[] NamesAndContents)
        {
            // Creates the parent folder so archives can be saved into subfolders that do not exist
            // yet.
            Directory.CreateDirectory(Path.GetDirectoryName(ZipPath));
            using (ZipFile zf = new ZipFile())
            {
                for (int i = 0; i < NamesAndContents.Length; i += 2)
                {
                    string Name = (string)NamesAndContents[i];
                    if (Name.EndsWith("/"))
                        zf.AddDirectoryByName(Name);
                    else if (NamesAndContents[i + 1] is string)
                        zf.AddEntry(Name, (string)NamesAndContents[i + 1]);
                    else
                        zf.AddEntry(Name, (byte[])NamesAndContents[i + 1]);
                }
                zf.Save(ZipPath);
            }
            return ZipPath;
        }

        private string[] RunGo(string SourceFolder, string DestFolder)
        {
            using (frmDeepUnzip frm = new frmDeepUnzip())
            {
                // The form is shown before its controls are used, and Controls.Find searches child
                // controls so nested ones are found.
                frm.Show();
                ((TextBox)frm.Controls.Find("txtSourceFolder", true)[0]).Text = SourceFolder;
                ((TextBox)frm.Controls.Find("txtDestination", true)[0]).Text = DestFolder;
                ListBox lstMessages = (ListBox)frm.Controls.Find("lstMessages", true)[0];
                ((Button)frm.Controls.Find("cmdGo", true)[0]).PerformClick();

                Stopwatch sw = Stopwatch.StartNew();
                // Application.DoEvents lets the form keep processing while this waits, and the
                // assert fails the test after 30 seconds if "Finished." never arrives as the last
                // message.
                while (!(lstMessages.Items.Count > 0 && (string)lstMessages.Items[lstMessages.Items.Count - 1] == "Finished."))
                {
                    Assert.True(sw.Elapsed.TotalSeconds < 30, "Go did not finish.");
                    Application.DoEvents();
                }
                // The messages are copied out before the using block disposes the form.
                string[] Messages = new string[lstMessages.Items.Count];
                lstMessages.Items.CopyTo(Messages, 0);
                return Messages;
            }
        }

        [Fact]
        public void Go_ExtractsZipsInSubfoldersAndNestedZips()
        {
            string Source = Path.Combine(Root, "src");
            string Dest = Path.Combine(Root, "out", "new");
            string Inner = MakeZip(Path.Combine(Root, "inner.zip"), "deep.txt", "deep text");
            MakeZip(Path.Combine(Source, "top.zip"), "a.txt", "a text", "docs/a.txt", "docs text");
            MakeZip(Path.Combine(Source, "sub", "outer.zip"), "b.txt", "b text", "inner.zip", File.ReadAllBytes(Inner),
                "more/inner.zip", File.ReadAllBytes(Inner));

            string[] Messages = RunGo(Source, Dest);

            // Each output name is the archive name without ".zip", then "_", then the entry path
            // with "/" turned into "_". For example, outer.zip holding more/inner.zip holding
            // deep.txt gives outer_more_inner_deep.txt. Dest "out/new" did not exist beforehand.
            Assert.Equal(new[] { "outer_b.txt", "outer_inner_deep.txt", "outer_more_inner_deep.txt", "top_a.txt", "top_docs_a.txt" },
                Directory.GetFiles(Dest).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal("a text", File.ReadAllText(Path.Combine(Dest, "top_a.txt")));
            Assert.Equal("docs text", File.ReadAllText(Path.Combine(Dest, "top_docs_a.txt")));
            Assert.Equal("b text", File.ReadAllText(Path.Combine(Dest, "outer_b.txt")));
            Assert.Equal("deep text", File.ReadAllText(Path.Combine(Dest, "outer_inner_deep.txt")));
            Assert.Contains("        Inner File:deep.txt found.", Messages);
        }

        [Fact]
        public void Go_ReportsCorruptZipWritesNonZipInnerAndSkipsFolders()
        {
            string Source = Path.Combine(Root, "src");
            string Dest = Path.Combine(Root, "out");
            Directory.CreateDirectory(Source);
            File.WriteAllText(Path.Combine(Source, "bad.zip"), "not a zip");
            // fake.zip holds plain text, so it is not opened as an archive and is written out
            // unchanged as good_fake.zip.
            MakeZip(Path.Combine(Source, "good.zip"), "folder/", null, "fake.zip", "plain text");

            string[] Messages = RunGo(Source, Dest);

            // The corrupt bad.zip is reported, and processing still goes on to good.zip.
            Assert.Contains(Messages, m => m.StartsWith("Exception processing file, bad.zip"));
            Assert.Equal(new[] { Path.Combine(Dest, "good_fake.zip") }, Directory.GetFiles(Dest));
            Assert.Equal("plain text", File.ReadAllText(Path.Combine(Dest, "good_fake.zip")));
            // The "folder/" directory entry produces no folder in the output.
            Assert.Empty(Directory.GetDirectories(Dest));
        }

        [Fact]
        public void Go_ShowsMessageWhenDestinationIsEmpty()
        {
            using (frmDeepUnzip frm = new frmDeepUnzip())
            using (Timer CloseMessageBox = new Timer { Interval = 200 })
            {
                frm.Show();
                ((TextBox)frm.Controls.Find("txtSourceFolder", true)[0]).Text = Path.GetTempPath();
                int MessageBoxesClosed = 0;
                CloseMessageBox.Tick += (sender, ea) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != frm).ToArray())
                    {
                        f.Close();
                        MessageBoxesClosed++;
                    }
                };
                CloseMessageBox.Start();
                ((Button)frm.Controls.Find("cmdGo", true)[0]).PerformClick();

                // Exactly one message box must appear, and nothing may be logged, when no
                // destination is given.
                Assert.Equal(1, MessageBoxesClosed);
                Assert.Empty(((ListBox)frm.Controls.Find("lstMessages", true)[0]).Items);
            }
        }

        [Fact]
        public void TempDeleter_HandsOutNewPathsAndDeletesThem()
        {
            string TempName;
            using (TempDeleter td = new TempDeleter())
            {
                TempName = td.GetTempName("zip");
                Assert.EndsWith(".zip", TempName);
                Assert.False(File.Exists(TempName));
                File.WriteAllText(TempName, "x");
            }
            Assert.False(File.Exists(TempName));
        }
    }
}
