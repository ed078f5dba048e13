/*
 * Helps tests work the forms from the thread that runs them. Private fields and methods are
 * reached by reflection, buttons are clicked with PerformClick, and PumpUntil pumps the message
 * loop until a condition holds. Modal dialogs are answered by OnShown, which polls the open forms
 * from a WinForms timer that also ticks inside a dialog's message loop.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RalriDor.Tests
{
    /// <summary>
    /// Drives the forms as a user would: clicks their buttons and answers their modal dialogs
    /// from inside the dialog's own message loop.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Only non-public instance members are looked up; an unknown name makes the lookup return
        /// null and the call then throws NullReferenceException.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs act on the next visible form of type T, with the title sTitle when one is given,
        /// once it is shown.
        /// </summary>
        public static void OnShown<T>(Action<T> act, string sTitle = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Takes the first visible form of type T, matching the title exactly when one is
                // given; until one appears the timer keeps ticking.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (null == sTitle || sTitle == f.Text));
                if (null == form)
                    return;
                // Stopped before act, so that act runs only once even if it opens another dialog
                // and keeps this tick busy.
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        public static void PumpUntil(Func<bool> done, int nTimeoutMs = 10000)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!done())
            {
                // done is checked before each pump, so a condition that is already true returns at
                // once; past nTimeoutMs, 10 s by default, it throws.
                if (stopwatch.ElapsedMilliseconds > nTimeoutMs)
                    throw new TimeoutException("condition not met in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int nMs)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Uses PumpUntil's default timeout, so for example Pump(12000) throws after about 10 s
            // instead of waiting.
            PumpUntil(() => stopwatch.ElapsedMilliseconds >= nMs);
        }

        public static T Get<T>(object target, string sField)
        {
            return (T)target.GetType().GetField(sField, Private).GetValue(target);
        }

        public static string Text(object target, string sControl)
        {
            return Get<Control>(target, sControl).Text;
        }

        public static object Call(object target, string sMethod, params object[] args)
        {
            return target.GetType().GetMethod(sMethod, Private).Invoke(target, args);
        }

        public static void Click(object target, string sButton)
        {
            Get<Button>(target, sButton).PerformClick();
        }

        public static void Key(Form form, Keys keys, string sHandler)
        {
            // Calls the handler directly with the form as sender, so the key never passes through
            // real key routing.
            Call(form, sHandler, form, new KeyEventArgs(keys));
        }
    }
}
