using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.IO;

namespace DorveRia
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            // Runs the update on a pool thread so the form can paint during the waits; anything
            // touching controls must marshal back, as the catch block does.
            Task.Factory.StartNew(StartUpdate);
        }

        private void Sleep(int mseconds)
        {
            try
            {
                Thread.Sleep(mseconds);
            }
            catch
            {
            }
        }

        /// <summary>
        /// File names are relative, so they resolve against the current working directory; the
        /// restart path uses Application.StartupPath instead.
        /// </summary>
        private void StartUpdate()
        {
            string temp_app = "app.new";
            string temp_app_dll = "app_dll.new";
            string temp_hvm64_dll = "hvm64_dll.new";
            string old_name = "河鱼浏览器.exe";
            string process_name = "河鱼浏览器";
            string browser_dll = "IxmevanBrowserGuard.dll";
            string vm_dll = "HVMRun64.dll";
            try
            {
                // Nothing is replaced unless app.new exists; without it the updater just exits.
                if (File.Exists(temp_app))
                {
                    Sleep(4000);

                    try
                    {
                        Process[] processes = Process.GetProcesses();
                        // ProcessName has no ".exe" suffix, so it is compared with process_name,
                        // not old_name.
                        foreach (Process p in processes)
                        {
                            if (p.ProcessName.Equals(process_name))
                            {
                                p.Kill();
                            }
                        }
                    }
                    catch
                    {

                    }

                    Sleep(2000);

                    if (File.Exists(old_name))
                    {
                        // FileAttributes is a flags enum, so ToString gives a list such as
                        // "ReadOnly, Archive"; the text search finds the flag in any combination.
                        if (File.GetAttributes(old_name).ToString().IndexOf("ReadOnly") != -1)
                        {
                            File.SetAttributes(old_name, FileAttributes.Normal);
                        }
                    }

                    if (File.Exists(temp_app))
                    {
                        if (File.GetAttributes(temp_app).ToString().IndexOf("ReadOnly") != -1)
                        {
                            File.SetAttributes(temp_app, FileAttributes.Normal);
                        }
                    }

                    if (File.Exists(temp_hvm64_dll))
                    {
                        if (File.GetAttributes(temp_hvm64_dll).ToString().IndexOf("ReadOnly") != -1)
                        {
                            File.SetAttributes(temp_hvm64_dll, FileAttributes.Normal);
                        }
                    }

                    // File.Delete throws on a read-only file and File.Move throws if the target
                    // exists, so the attributes are cleared and the old file removed first.
                    if (File.Exists(old_name))
                        File.Delete(old_name);
                    
                    File.Move(temp_app, old_name);


                    // Each DLL is replaced only when its own .new file is present; the exe is
                    // always replaced.
                    if (File.Exists(temp_app_dll))
                    {
                        if (File.Exists(browser_dll))
                        {
                            if (File.GetAttributes(browser_dll).ToString().IndexOf("ReadOnly") != -1)
                            {
                                File.SetAttributes(browser_dll, FileAttributes.Normal);
                            }
                        }

                        if (File.Exists(temp_app_dll))
                        {
                            if (File.GetAttributes(temp_app_dll).ToString().IndexOf("ReadOnly") != -1)
                            {
                                File.SetAttributes(temp_app_dll, FileAttributes.Normal);
                            }
                        }

                        if (File.Exists(browser_dll))
                            File.Delete(browser_dll);

                        File.Move(temp_app_dll, browser_dll);
                    }

                    if (File.Exists(temp_hvm64_dll))
                    {
                        if (File.Exists(vm_dll))
                        {
                            if (File.GetAttributes(vm_dll).ToString().IndexOf("ReadOnly") != -1)
                            {
                                File.SetAttributes(vm_dll, FileAttributes.Normal);
                            }
                        }

                        if (File.Exists(temp_hvm64_dll))
                        {
                            if (File.GetAttributes(temp_hvm64_dll).ToString().IndexOf("ReadOnly") != -1)
                            {
                                File.SetAttributes(temp_hvm64_dll, FileAttributes.Normal);
                            }
                        }

                        if (File.Exists(vm_dll))
                            File.Delete(vm_dll);

                        File.Move(temp_hvm64_dll, vm_dll);

                    }



                    Process.Start(Application.StartupPath + "/" + old_name);
                    // Kill ends this process at once, without closing the form.
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    // Without app.new the updater exits without showing anything.
                    Process.GetCurrentProcess().Kill();
                }
            }
            catch (Exception)
            {
                // BeginInvoke puts the UI changes on the form's thread.
                this.BeginInvoke(new EventHandler(delegate
                {
                    string text = "请先按照如下步骤排查问题：\r\n\r\n" +
                         "   第一步：打开任务管理器，查看是否有河鱼浏览器进程；\r\n\r\n" +
                         "   第二步：如果有，则关闭河鱼浏览器进程；\r\n\r\n" +
                         "   第三步：进入河鱼浏览器安装文件夹，双击打开程序\r\n\r\n" +
                         "          DorveRia.exe\r\n\r\n" +
                         "   第四步：如果还是失败，请下载最新版本重新安装；\r\n\r\n" +
                         "   若有任何疑问，请联系客服！";
                    label_log.Text = text;
                    label_tip.Text = "河鱼浏览器升级失败！";
                    label_tip.ForeColor = Color.Red;
                    pictureBox_status.Image = global::DorveRia.Properties.Resources.error;
                    // Grows the window so the multi-line guidance text fits.
                    this.Width += 45;
                    this.Height += 145;
                }));
            }

        }
    }
}
