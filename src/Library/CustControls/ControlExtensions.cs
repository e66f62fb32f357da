using System;
using System.Reflection;
using System.Windows.Forms;

namespace CustControls
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Sets the control's protected DoubleBuffered property, to stop flicker.
        /// </summary>
        public static void SetDoubleBuffered(this Control control, bool value)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(control, value, null);
        }
    }
}
