/*
 * Adds a UI extension that runs an action on the control's own thread, using Invoke when the call
 * comes from another thread.
 */
namespace TiltManager
{
    using System;
    using System.Windows.Forms;

    public static class ControlExtensions
    {
        public static void UI(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }
    }
}
