/*
 * Recursively extracts every .zip file found under a chosen source folder into one flat
 * destination folder, also unpacking zips nested inside zips. The Go handler checks both folders
 * on the UI thread, then starts a worker thread that walks the source tree. ExamineZip reads each
 * archive and recurses into inner .zip entries through temp files from the shared TempDeleter.
 * AddMessage hands progress lines back to the list box through Invoke. The Browse buttons find
 * their target text box through Tag, which the Load handler sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Ionic.Zip;
 

namespace DeepUnzip
{
    public partial class frmDeepUnzip : Form
    {
        /// <summary>
        /// Temp files written for inner zips are recorded here across runs and are removed only
        /// when this object is disposed or finalized.
        /// </summary>
        TempDeleter td = new TempDeleter();
        public frmDeepUnzip()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both Browse buttons share this handler; the target text box comes from the clicked
        /// button's Tag, so the chosen path lands in the matching field.
        /// </summary>
        public void BrowseDialogClick(object sender, EventArgs ea)
        {
            Button b = (Button)sender;
            TextBox associatedtextbox = (TextBox)b.Tag;

            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.RootFolder = Environment.SpecialFolder.MyComputer;
          
             
            if (fb.ShowDialog(this) == DialogResult.OK)
            {
                string Selected = fb.SelectedPath;
                associatedtextbox.Text = Selected;
            }
        }

        private void frmDeepUnzip_Load(object sender, EventArgs e)
        {
            // Must run before any Browse click, since BrowseDialogClick casts Tag to TextBox.
            cmdBrowseDest.Tag=txtDestination;
            cmdBrowseSource.Tag=txtSourceFolder;
        }

        private void AddMessage(string Message)
        {
            AddMessage(Message, 0);
        }

        /// <summary>
        /// Adds four spaces per indent level, so numindents 2 gives eight leading spaces. Invoke
        /// runs the update on the UI thread and blocks the worker until it finishes. Selecting the
        /// last item scrolls the list to the newest line.
        /// </summary>
        private void AddMessage(string Message, int numindents)
        {
            if (Message == null)
                return;
            Message = new string(Enumerable.Repeat(' ', numindents*4).ToArray()) + Message;
            this.Invoke(new MethodInvoker(() =>{
                lstMessages.Items.Add(Message);
                lstMessages.SelectedIndex  =  lstMessages.Items.Count - 1;
                this.Invalidate();
                this.Update();
            })
            );
        }

        private void cmdGo_Click(object sender, EventArgs e)
        {
            string SourceLook = txtSourceFolder.Text;
            string DestFolder = txtDestination.Text;

            // Both checks run on the UI thread before the worker starts, so the worker can assume
            // the source exists and the destination was created.
            if (!Directory.Exists(SourceLook))
            {
                MessageBox.Show("Source Directory does not exist.");
                return;
            }

            try
            {
                if(!Directory.Exists(DestFolder))
                    Directory.CreateDirectory(DestFolder);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Destination Directory could not be created. " + ex.Message);
                return;
            }

            lstMessages.Items.Clear();
            ExamineFolder_Async(SourceLook, DestFolder);
        }

        private void ExamineComplete()
        {
            AddMessage("Finished.");
        }
        /// <summary>
        /// The work runs on a separate thread to keep the form responsive; the finally block posts
        /// "Finished." even when an exception ends the run.
        /// </summary>
        private void ExamineFolder_Async(string SourceLook, string DestFolder)
        {

            Thread MyThread = new Thread(
               delegate()
               {
                   try
                   {
                       ExamineFolder(SourceLook, DestFolder);
                   }
                   catch (ThreadAbortException)
                   {
                       AddMessage("Processing thread aborted.");

                   }
                   catch (Exception e)
                   {
                       AddMessage("Exception processing folder, " + SourceLook + " " + e.Message);
                   }
                   finally
                   {
                       ExamineComplete();
                   }
               }
               );
            MyThread.Start();
        }

        
        

        /// <summary>
        /// Archives are found in all subfolders, but every output file goes directly into
        /// DestFolder. A failing archive is reported and skipped, and the loop continues with the
        /// rest.
        /// </summary>
        private void ExamineFolder(string SourceLook, string DestFolder)
        {
            DirectoryInfo di = new DirectoryInfo(DestFolder);
            DirectoryInfo src = new DirectoryInfo(SourceLook);


            
            AddMessage("Source:" + src);
            AddMessage("Dest:" + di);

            foreach (FileInfo fi in src.GetFiles("*.zip", SearchOption.AllDirectories))
            {
                AddMessage("ZIP Found:" + fi.FullName);
      
                try
                {

                    string NameWithoutExtension = Path.GetFileNameWithoutExtension(fi.Name);

                    using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read))
                    {
                        ExamineZip(fs, NameWithoutExtension, di.FullName,1);
                    }
                }
                catch (Exception e)
                {
                    AddMessage("Exception processing file, " + fi.Name + " " + e.Message);
                }

            }
        }

        /// <summary>
        /// Output names flatten the entry path. For archive "a.zip" with entry "docs/b.txt",
        /// ChangeExtension gives "docs/b", the slash becomes "_", and the result is "a_docs_b.txt".
        /// FileMode.Create overwrites any existing file of that name.
        /// </summary>
        private void ExamineZip(Stream sourcestream, string NamePrefix, string DestinationFolder, int numindent)
        {
            ZipFile zf = ZipFile.Read(sourcestream);
            foreach (ZipEntry ze in zf.Entries)
            {
                AddMessage("Inner File:" + ze.FileName + " found.", numindent);
                if (ze.IsDirectory)
                    continue;   //skip folders

                string FileNameWithoutExt = Path.ChangeExtension(ze.FileName, null).Replace('/', '_').Replace('\\', '_');
                string FileName = Path.Combine(DestinationFolder,NamePrefix + "_" + FileNameWithoutExt) + Path.GetExtension(ze.FileName);

                // An inner zip is first written to a temp file and closed, then reopened and read
                // recursively with a longer prefix. For example, a.zip holding inner.zip holding
                // c.txt yields "a_inner_c.txt", and its messages are indented one level deeper. If
                // that call throws, the entry is written out as an ordinary file instead.
                if (ze.FileName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    //inner zip, check if it it zip and recurse.
                    string tempzipfilename = td.GetTempName("zip");
                    using(FileStream ofs = new FileStream(tempzipfilename,FileMode.Create))
                    {
                        ze.Extract(ofs);
                    }
                    
                    using (FileStream fs = new FileStream(tempzipfilename, FileMode.Open))
                    {
                        try
                        {

                            ExamineZip(fs, NamePrefix + "_" + FileNameWithoutExt, DestinationFolder, numindent+1);
                        }
                        catch (Exception)
                        {
                            //exception is assumed to be opening the file as zip, so just extract!
                            using (FileStream outputfile = new FileStream(FileName, FileMode.Create))
                            {
                                ze.Extract(outputfile);
                            }
                        }
                    }
                }
                else
                {
                    using (FileStream fs = new FileStream(FileName, FileMode.Create))
                    {
                        ze.Extract(fs);
                    }
                }

            }


        }

     

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }

    /// <summary>
    /// Hands out unused temp-file paths and deletes all of them on Dispose or finalization,
    /// ignoring any delete that fails.
    /// </summary>
    public class TempDeleter : IDisposable
    {
        bool _Disposed = false;

        /// <summary>
        /// Returns a Path In the temp folder that does not exist.
        /// </summary>
        /// <param name="useextension">Specify an extension.</param>
        /// <returns>Complete Path to a non-existent file in the temp folder, with the specified extension.</returns>
        public string GetTempName(string useextension)
        {
            string sRtn = "";
            // "zip" and ".zip" both become ".zip".
            if (!useextension.StartsWith("."))
                useextension = "." + useextension;

            // GetTempFileName creates an empty .tmp file, which is recorded for deletion. Its base
            // name is then given the requested extension, so "tmpAB12.tmp" with "zip" becomes
            // "tmpAB12.zip" in the temp folder. The loop retries until that path does not exist.
            do
            {
                sRtn = Path.GetTempFileName();

                this.Deletethesefiles.Add(sRtn);
                sRtn = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(sRtn) + useextension);


            } while (File.Exists(sRtn));
            this.Deletethesefiles.Add(sRtn);
            return sRtn;
        }

        ~TempDeleter()
        {
            Dispose();
        }
        public void Dispose()
        {
            // The flag keeps an explicit Dispose and the finalizer from running the deletion
            // twice.
            if (_Disposed)
                return;
            _Disposed = true;

            foreach (string s in Deletethesefiles)
                try { File.Delete(s); }
                catch { }
        }

        private List<string> Deletethesefiles = new List<string>();
    }
}
