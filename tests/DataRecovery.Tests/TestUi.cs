using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using brileDex.client.DataRecovery;

namespace DataRecovery.Tests
{
    /// <summary>
    /// Reaches the forms' private members, and answers the program's message boxes.
    /// </summary>
    internal static class TestUi
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        /// <summary>
        /// The nodes' boxes as TriStateTreeViewCtrl reads them: C Checked, U UnChecked, I Indeterminate.
        /// </summary>
        public static string States(params TreeNode[] nodes)
        {
            MethodInfo getState = typeof(TriStateTreeView.TriStateTreeViewCtrl).GetMethod("GetState", Any);
            return string.Concat(nodes.Select(n => getState.Invoke(null, new object[] { n }).ToString()[0]));
        }

        /// <summary>
        /// Runs show, answering each message box it opens by pressing the button named answer
        /// ("Yes", "No", "OK", "Cancel"); titles gets the boxes' titles. A box without that button
        /// is closed and its title left out.
        /// </summary>
        public static T Answer<T>(string answer, Func<T> show, out List<string> titles)
        {
            var seen = titles = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    MsgBoxForm box = Application.OpenForms.OfType<MsgBoxForm>().FirstOrDefault(f => f.Visible);
                    Control[] button = box == null ? null : box.Controls.Find(answer + "_Button", true);
                    if (button != null && button.Length == 0)
                    {
                        box.Close();
                    }
                    else if (button != null && box.DialogResult == DialogResult.None)
                    {
                        seen.Add(box.Text);
                        ((IButtonControl)button[0]).PerformClick();
                    }
                };
                timer.Start();
                return show();
            }
        }
    }

    /// <summary>
    /// A new folder under the temp folder, named by the environment variable until disposed.
    /// </summary>
    internal sealed class TempFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "drtest-" + Guid.NewGuid().ToString("N"));
        private readonly string variable, oldValue;

        public TempFolder(string variable)
        {
            this.variable = variable;
            oldValue = Environment.GetEnvironmentVariable(variable);
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable(variable, Root);
        }

        public string Write(string path, string text)
        {
            path = Path.Combine(Root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(variable, oldValue);
            Directory.Delete(Root, true);
        }
    }
}
