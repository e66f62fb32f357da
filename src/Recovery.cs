/*
 * Shows a small borderless progress dialog while recovered items are written to a folder chosen by
 * the caller. The caller sets the public rows, DataList, searchMode and fileTotalCount fields
 * before the form loads. On Load, a background thread does the export: scanned file rows go
 * through a native save call, or message, note, contact and image data are written out. Meanwhile
 * a UI timer reads the shared FileCount counter to redraw the percentage. When the worker
 * finishes, it marshals to the UI thread to show 100%, offer to open the folder and close; Stop
 * pauses the worker, asks, then either resumes it or aborts it and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CustControls;
using doremi.Controls;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Text;
using brileDex.client.DataRecovery.Properties;
using ProjectInfoManager;
using PublicUntility;
using ffPlayer = PublicUntility.ffPlayer;
using UserSettingInfoManager;
using FaceManager;
using FaceManager.Component;
using FaceManager.ImageInfo;
using PublicUntility.ControlColor;
using System.Data; 

namespace brileDex.client.DataRecovery
{
    public class Recovery : FormBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Polls the worker's counters on the UI thread; its Interval is never set here, so it
        /// ticks at the WinForms default of 100 ms.
        /// </summary>
        System.Windows.Forms.Timer timer1;
        Label FileCountTitle_Label;
        Label FileCount_Label;
        Label Progress_Label;
        doremi.Controls.ImageButton Stop_Button;
        Label Title_Label;
        ImageProcessBar progressBar1;
        doremi.Controls.ImageButton Close_Button;
        /// <summary>
        /// Scanned file rows exported when FormType is 0, read on the worker thread; each row needs
        /// FILEINDEX stored as a UInt64, because LoadFiles unboxes it with a ulong cast.
        /// </summary>
        public DataRow[] rows;
        private int FormType;//0 恢复文件 1 恢复itunes

        public Dictionary<Int32, object> DataList;//保存所有数据的键值对集合
        /// <summary>
        /// Progress units done, written by the worker and read by timer1_Tick; kept as a double so
        /// the division there is floating point, not integer.
        /// </summary>
        private double FileCount = 0; 
        /// <summary>
        /// Number of files actually written in the FormType 1 export, where FileCount instead
        /// weights each text export as 10 units; shown as the final count for that type.
        /// </summary>
        private int FileFactCount = 0;
        /// <summary>
        /// Divisor for the percentage; LoadFiles sets it to rows.Length for FormType 0, while for
        /// FormType 1 it comes from the caller and is compared against FileCount's weighted units.
        /// </summary>
        public int fileTotalCount = 0; 
        /// <summary>
        /// Chooses between the two folder layouts used by the FormType 0 export.
        /// </summary>
        public SeachMode_Enum searchMode; 

        /// <summary>
        /// Worker running LoadFiles, kept so Stop can suspend, resume or abort it.
        /// </summary>
        Thread exportThread;
        String SaveFolderPath;//保存路径

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Lays out the dialog and wires the timer Tick, both button Clicks and the form's Load
        /// event, which starts the export.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            doremi.Controls.ImageButton.ImageType imageType1 = new doremi.Controls.ImageButton.ImageType();
            doremi.Controls.ImageButton.ImageType imageType2 = new doremi.Controls.ImageButton.ImageType();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.FileCountTitle_Label = new System.Windows.Forms.Label();
            this.FileCount_Label = new System.Windows.Forms.Label();
            this.Progress_Label = new System.Windows.Forms.Label();
            this.Stop_Button = new doremi.Controls.ImageButton();
            this.Title_Label = new System.Windows.Forms.Label();
            this.progressBar1 = new CustControls.ImageProcessBar();
            this.Close_Button = new doremi.Controls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size(560, 151);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FileCountTitle_Label
            // 
            this.FileCountTitle_Label.AutoSize = true;
            this.FileCountTitle_Label.BackColor = System.Drawing.Color.Transparent;
            this.FileCountTitle_Label.Location = new System.Drawing.Point(32, 24);
            this.FileCountTitle_Label.Name = "FileCountTitle_Label";
            this.FileCountTitle_Label.Size = new System.Drawing.Size(101, 12);
            this.FileCountTitle_Label.TabIndex = 2;
            this.FileCountTitle_Label.Text = "Recovered Files:";
            // 
            // FileCount_Label
            // 
            this.FileCount_Label.AutoSize = true;
            this.FileCount_Label.BackColor = System.Drawing.Color.Transparent;
            this.FileCount_Label.Location = new System.Drawing.Point(44, 53);
            this.FileCount_Label.Name = "FileCount_Label";
            this.FileCount_Label.Size = new System.Drawing.Size(41, 12);
            this.FileCount_Label.TabIndex = 3;
            this.FileCount_Label.Text = "label2";
            // 
            // Progress_Label
            // 
            this.Progress_Label.AutoSize = true;
            this.Progress_Label.BackColor = System.Drawing.Color.Transparent;
            this.Progress_Label.Location = new System.Drawing.Point(415, 70);
            this.Progress_Label.Name = "Progress_Label";
            this.Progress_Label.Size = new System.Drawing.Size(41, 12);
            this.Progress_Label.TabIndex = 4;
            this.Progress_Label.Text = "label2";
            // 
            // Stop_Button
            // 
            this.Stop_Button.BackColor = System.Drawing.Color.Transparent;
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.Stop_Button.BackControlImage = imageType1;
            this.Stop_Button.ButtonState = null;
            this.Stop_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_Button.DisabledImage = null;
            this.Stop_Button.DownImage = null;
            this.Stop_Button.ForeColor = System.Drawing.Color.White;
            this.Stop_Button.HoverImage = null;
            this.Stop_Button.Location = new System.Drawing.Point(464, 41);
            this.Stop_Button.Name = "Stop_Button";
            this.Stop_Button.NormalImage = null;
            this.Stop_Button.Size = new System.Drawing.Size(64, 24);
            this.Stop_Button.TabIndex = 25;
            this.Stop_Button.TabStop = false;
            this.Stop_Button.UpImage = null;
            this.Stop_Button.Click += new System.EventHandler(Stop_Button_Click);
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Location = new System.Drawing.Point(329, 9);
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size(41, 12);
            this.Title_Label.TabIndex = 26;
            this.Title_Label.Text = "label2";
            // 
            // progressBar1
            // 
            this.progressBar1.AlwayChangeValue = false;
            this.progressBar1.AlwayShowProgressBtn = false;
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.CanChangeProgressByMouse = true;
            this.progressBar1.ElementOffset_h = 0;
            this.progressBar1.ForeColor = System.Drawing.Color.Yellow;
            this.progressBar1.ForeImage = null;
            this.progressBar1.IsMouseDown = false;
            this.progressBar1.IsMouseEnter = false;
            this.progressBar1.IsMouseEnterForBtn = false;
            this.progressBar1.Location = new System.Drawing.Point(120, 70);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.ProgressBackImage = null;
            this.progressBar1.ProgressHeight = 16;
            this.progressBar1.ProgressWidth = 289;
            this.progressBar1.ShowProgressBtn = false;
            this.progressBar1.Size = new System.Drawing.Size(289, 16);
            this.progressBar1.TabIndex = 27;
            this.progressBar1.ValueBtnColor = System.Drawing.Color.Red;
            this.progressBar1.ValueBtnImages = null;
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.Close_Button.BackControlImage = imageType2;
            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.ForeColor = System.Drawing.Color.White;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point(464, 94);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size(64, 24);
            this.Close_Button.TabIndex = 28;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Recovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = brileDex.client.DataRecovery.Properties.Resources.touming;
            this.ClientSize = new System.Drawing.Size(572, 151);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.Title_Label);
            this.Controls.Add(this.Stop_Button);
            this.Controls.Add(this.Progress_Label);
            this.Controls.Add(this.FileCount_Label);
            this.Controls.Add(this.FileCountTitle_Label);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Recovery";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Recovery_Load);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.FileCountTitle_Label, 0);
            this.Controls.SetChildIndex(this.FileCount_Label, 0);
            this.Controls.SetChildIndex(this.Progress_Label, 0);
            this.Controls.SetChildIndex(this.Stop_Button, 0);
            this.Controls.SetChildIndex(this.Title_Label, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.Close_Button, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Close_Button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Leaves FormType at 0 and SaveFolderPath null, and skips the face loading and control
        /// parenting done by the other constructor.
        /// </summary>
        public Recovery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any FormType other than 0 takes the DataList export path in LoadFiles.
        /// </summary>
        public Recovery(int Formtype,String folderPath)
        {
            this.InitializeComponent();
            FaceOption.LoadFaceForFormBase(this);
            this.SetControlParent();
            this.FormType = Formtype;
            if (FormType == 0)
            {
                Title_Label.Text = "Recovery Files ";
            }
            else
            {
                Title_Label.Text = "Recovery iTunes ";
            }
            this.SaveFolderPath = folderPath;
        }

        /// <summary>
        /// 设置父级
        /// </summary>
        private void SetControlParent()
        {
            // Each control is re-parented onto pic_main, so its Transparent background shows
            // pic_main rather than the form.
            this.Title_Label.Parent = this.pic_main;
            this.FileCount_Label.Parent = this.pic_main;
            this.FileCountTitle_Label.Parent = this.pic_main;
            this.progressBar1.Parent = pic_main;
            this.Stop_Button.Parent = pic_main;
            this.Progress_Label.Parent = this.pic_main;
            // A maximum of 100 lets timer1_Tick write the percentage straight into Value.
            this.progressBar1.MaxValue = 100;
            this.Close_Button.Parent = this.pic_main;
        }

        //加载
        /// <summary>
        /// 保存当前
        /// 相对数据类型，新建文件夹，保存下来。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recovery_Load(object sender, EventArgs e)
        {
            try
            {
                // IsBackground lets the process exit without waiting for the worker; the timer
                // starts right after, so progress shows while files are written.
                exportThread = new Thread(LoadFiles);
                exportThread.IsBackground = true;
                exportThread.Start();

                timer1.Start();                 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 加载全部文件
        /// </summary>
        private void LoadFiles()
        {
            try
            {
                if (FormType == 0)
                {
                    FileCount = 0;
                    // Each row counts as one unit, so with 40 rows and 10 saved the bar shows 25%.
                    fileTotalCount = rows.Length;
                    String path = "";
                    // ff，rr，ff&rr 已经扫描出来的文件   作为一个list 来遍历。
                    if (searchMode == SeachMode_Enum.FileTypeSearchMode)
                    {
                        foreach (DataRow item in rows)
                        {
                            IntPtr pFilePath = IntPtr.Zero;
                            // Drops the first two characters and the last one of FILESPATH, so a
                            // 10-character value adds its 7 middle characters; the result is
                            // appended to SaveFolderPath with no separator in between.
                            path = SaveFolderPath + item["FILESPATH"].ToString().Substring(2, item["FILESPATH"].ToString().Length - 3);

                            // If a file already has the folder's name, a trailing "_" is added so
                            // the directory can still be created beside it. (Windows drops a
                            // trailing ".", which would name the file again.)
                            if (File.Exists(path))
                            {
                                path += "_";
                            }

                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }

                            path = path + "\\" + item["FILESNAME"];

                            //把文件导出到目标路径
                            pFilePath = Marshal.StringToHGlobalUni(ParamLists.TrimString(path, Encoding.Unicode.GetByteCount(path)));
                            // The native call gets the row's index and the path in unmanaged
                            // UTF-16 memory, which is freed right after it returns; TrimString was
                            // given the path's UTF-16 byte length, 20 for a 10-character path.
                            ffPlayer.NativeMethods.doremisDrcoverySaveItemFile((ulong)item["FILEINDEX"], pFilePath);
                            Marshal.FreeHGlobal(pFilePath);

                            FileCount++;
                            // Adds 100 ms per file, so 50 rows take at least 5 seconds.
                            Thread.Sleep(100);
                        }
                    }
                    else
                    {
                        foreach (DataRow item in rows)
                        {
                            IntPtr pFilePath = IntPtr.Zero;
                            // Groups files as SaveFolderPath\parent type\type, taken from the
                            // row's two type-name columns.
                            path = SaveFolderPath + "\\" + item["FILEPARENTTYPENAME"] + "\\" + item["FILETYPENAME"];

                            if (!Directory.Exists(item["FILETYPENAME"].ToString()))
                            {
                                Directory.CreateDirectory(path);
                            }

                            path = path + "\\" + item["FILESNAME"]; 

                            // An existing file of the same name is left alone and not counted, so
                            // FileCount can stay below fileTotalCount and the bar below 100% until
                            // SetTickEnable fills it.
                            if (!File.Exists(path))
                            {
                                pFilePath = Marshal.StringToHGlobalUni(ParamLists.TrimString(path, Encoding.Unicode.GetByteCount(path)));
                                ffPlayer.NativeMethods.doremisDrcoverySaveItemFile((ulong)item["FILEINDEX"], pFilePath);
                                Marshal.FreeHGlobal(pFilePath);

                                FileCount++;
                                Thread.Sleep(100);
                            }  
                        }
                    }
                }
                else
                {

                    //保存其他类型的文件
                    FileCount = 0;
                    FileFactCount = 0;
                    String path = SaveFolderPath;
                   
                    // Keys 1 to 4 are tried in order; a missing key is skipped and any other key
                    // in DataList is ignored. Each value must have the type its case casts to, or
                    // the cast throws into the catch below.
                    for (int i = 1; i < 5; i++)
                    {
                        // Reset on each pass, so every case appends its file name to the bare
                        // folder.
                        path = SaveFolderPath;
                        if (this.DataList.ContainsKey(i))
                        {   //存在键值对
                            switch (i)
                            {
                                case 1://保存message信息到txt
                                    path += "\\Message.txt";
                                    ParamLists.ExportFileName = "Message.txt";
                                    DataTable dt = (DataTable)this.DataList[i];
                                    // A text export is weighted as 10 progress units but counted
                                    // as one file, so messages, notes and three images give
                                    // FileCount 23 and FileFactCount 5.
                                    FileCount += 10;
                                    ParamLists.DataTableToTextByMessage(dt, path);
                                    FileFactCount++;
                                    break;
                                case 2://保存notes信息到txt
                                    path += "\\Notes.txt";
                                    ParamLists.ExportFileName = "Notes.txt";
                                    DataTable dtnotes = (DataTable)this.DataList[i];
                                    FileCount += 10;
                                    ParamLists.DataTableToTextByNotes(dtnotes, path);
                                    FileFactCount++;
                                    break;
                                case 3://保存Contents信息
                                    path += "\\Contents.vcf";
                                    ParamLists.ExportFileName = "Contents.vcf";
                                    DataTable dtvcf = (DataTable)this.DataList[i];
                                    FileCount += 10;
                                    ParamLists.DataTableToVCF(dtvcf, path);
                                    FileFactCount++;
                                    break;
                                case 4://保存Image信息(创建文件夹)
                                    // The folder is created under ParamLists.RecoveryPath, but the
                                    // images are saved under SaveFolderPath. The two must name the
                                    // same folder, or Save will fail.
                                    if (!Directory.Exists(ParamLists.RecoveryPath + "\\Recovery Image"))
                                    {
                                        Directory.CreateDirectory(ParamLists.RecoveryPath + "\\Recovery Image");
                                    }
                                    List<PicGroupItem> lstImageData = (List<PicGroupItem>)DataList[i];
                                    int j = 1;
                                    for (int imageIndex = 0; imageIndex < lstImageData.Count; imageIndex++)
                                    {
                                        PicGroupItem pgi = lstImageData[imageIndex];
                                        // The image is loaded from the source path and disposed
                                        // after saving, also when the save throws. The source file
                                        // stays locked while the image is open.
                                        using (Image img = Image.FromFile(pgi.FilePath))
                                        {
                                            if (File.Exists(Path.Combine(path, "Recovery Image", ParamLists.dealWithPath(pgi.ImageName))))
                                            {
                                                // On a name clash "(j)" goes before the last dot, so
                                                // "a.jpg" becomes "a(1).jpg", or at the end of a name
                                                // without one. j is shared by the whole list and never
                                                // resets.
                                                String newPath = ParamLists.dealWithPath(pgi.ImageName);
                                                int dot = newPath.LastIndexOf('.');
                                                newPath = newPath.Insert(dot < 0 ? newPath.Length : dot, "(" + j + ")");
                                                j++;
                                                img.Save(Path.Combine(path, "Recovery Image", newPath));
                                            }
                                            else
                                            {
                                                img.Save(Path.Combine(path, "Recovery Image", ParamLists.dealWithPath(pgi.ImageName)));
                                            }
                                        }
                                        // Each image adds one unit to both counters.
                                        FileCount++;
                                        FileFactCount++;
                                        ParamLists.ExportFileName = pgi.ImageName;
                                        Thread.Sleep(100);
                                    }

                                    break;
                            }
                        }
                    }
                }
                // Reached only when the whole export ran without an exception; any other failure
                // ends at the message box below and leaves the form open with the timer running.
                this.SetTickEnable();
            }
            catch (ThreadAbortException)
            {
                // Stop cancelled the recovery.
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 设置定时器关闭
        /// </summary>
        private void SetTickEnable()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has run this method, including the
                // modal message box below.
                this.Invoke(new Action(this.SetTickEnable));
            }
            else
            {
                if (FormType == 0)
                {
                    // FormType 0 shows progress units, which equal files saved; the other type
                    // shows FileFactCount, because its FileCount weights text exports.
                    FileCount_Label.Text = FileCount.ToString();
                }
                else
                {
                    FileCount_Label.Text = FileFactCount.ToString();
                }

                Progress_Label.Text = "100%";
                // Forced to full, because skipped files can leave the polled value short of 100.
                progressBar1.Value = progressBar1.MaxValue;
                timer1.Enabled = MiddleForms.IsSaveRecoveryFile;
                Close_Button.Visible = true;
                Stop_Button.Visible = false; 
                // Opens Explorer on the save folder only if the user confirms; the form closes
                // either way.
                if (MsgBox.Show("Information", "\r\n\r\n\r\nRecovery is finished! \r\rDo you want to open the folder?", 9))
                {
                    System.Diagnostics.Process.Start("explorer.exe", this.SaveFolderPath);                        
                }

                this.Close();
            }
        }

        /// <summary>
        /// 刷新界面百分比
        /// </summary> 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: 12 of 40 units gives 30; Convert.ToInt32 rounds to the nearest integer,
            // sending halves to the even one.
            double percent = FileCount / fileTotalCount * 100;
            progressBar1.Value = Convert.ToInt32(percent);
            FileCount_Label.Text = FileCount.ToString();
            Progress_Label.Text = (progressBar1.Value).ToString() + "%";
        }

        /// <summary>
        /// Stop按钮，点击，停止导出
        /// </summary> 
        private void Stop_Button_Click(object sender, EventArgs e)
        {
            if (exportThread != null)
            {
                if (exportThread.IsAlive)
                {
                    // Halts the worker wherever it is while the question is open, so no further
                    // items are saved meanwhile.
                    exportThread.Suspend();
                    if (MsgBox.Show("Warning", "\r\n\r\n\r\nDo you want to cancel the recovery?" + Environment.NewLine + "\rIf so, the selected files will not be recovered.", 9))
                    {
                        // The worker is resumed only to be ended, so it holds no lock once the
                        // form is gone.
                        exportThread.Resume();
                        // Abort raises ThreadAbortException in the worker, which LoadFiles
                        // catches, so SetTickEnable is never reached.
                        exportThread.Abort();
                        // Closed before it is disposed, so the modal loop ends and gives the
                        // window below back its input.
                        this.Close();
                        this.Dispose();
                    }
                    else
                    {
                        // On No, the worker continues from where it was paused.
                        exportThread.Resume();                        
                    }
                }
            }            
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Only closes the form; the worker is not touched here.
            this.Close();
        }
    }
}
