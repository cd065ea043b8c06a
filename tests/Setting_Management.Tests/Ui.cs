/*
 * Shared helpers for the UI tests. Run hands a delegate to one long-lived STA thread, blocks the
 * test thread until it is done and rethrows any failure. Pump and PumpUntil spin that thread's
 * message loop, while Call, Click, Get and Set reach private members by reflection. Dialogs closes
 * modal windows from a timer so handlers that show one can return. Test parallelisation is turned
 * off for the assembly, so only one test at a time uses the shared thread and the serial ports.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Setting_Management.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with the Windows Forms synchronization context, as the program's
    /// own thread would, and reaches the forms' private handlers and fields.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Queue of pending work; one thread takes items in order, so UI work from different tests
        /// never overlaps.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        /// <summary>
        /// The static constructor runs once, before the first use of Ui, and starts the only
        /// consumer of Work.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() =>
            {
                // With this context set, async continuations and posted calls made during the work
                // come back to this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // GetConsumingEnumerable blocks while the queue is empty and is never completed,
                // so the thread lives for the whole run; IsBackground keeps it from holding the
                // process open.
                foreach (var action in Work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            // Windows Forms controls and dialogs require a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            // After three minutes the test fails with a timeout, but the UI thread is still stuck,
            // so later Run calls queue behind it.
            if (!done.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("UI work did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }

        /// <summary>Lets the message loop run, as a user's pause would.</summary>
        public static void Pump(int milliseconds)
        {
            // Runs on the wall clock, one DoEvents pass every 10 ms or so; Pump(50) gives about
            // five passes. DoEvents only serves the calling thread, so this belongs on the UI
            // thread.
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void PumpUntil(Func<bool> condition, int milliseconds = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more at the end, so one that becomes true on the last
            // pass still passes.
            Assert.True(condition(), "condition not met in time");
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Lookup is by name only: an overloaded name throws AmbiguousMatchException, an
            // unknown name gives a null method and a NullReferenceException, and private methods
            // of base classes are not found.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        /// <summary>Clicks a handler of the form: handler(sender, EventArgs.Empty).</summary>
        public static void Click(object target, string handler)
        {
            // The target itself is passed as the sender.
            Call(target, handler, target, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            // Same lookup rules as Call, so private fields of base types are not found; a wrong T
            // throws InvalidCastException.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .SetValue(target, value);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives: message boxes with the given result (their
    /// text is kept in Messages), any other dialog with Cancel.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the thread that created it and only while its message
        /// loop runs, including the nested loop of a modal dialog. So a Dialogs object must be
        /// created inside Ui.Run before the dialog opens.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();

        public Dialogs(DialogResult answer = DialogResult.OK)
        {
            timer.Tick += (s, e) =>
            {
                // The snapshot keeps forms that close during the loop from changing the collection
                // being walked.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Message boxes are told apart from other dialogs by their type name alone.
                    bool message = form.GetType().Name.Contains("MessageBox");
                    if (message)
                        Messages.Add(form.Text + ":" + MessageText(form));
                    // Setting DialogResult on a modal form ends its ShowDialog with that value.
                    form.DialogResult = message ? answer : DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        private static string MessageText(Form form)
        {
            // The first private string field with "text" in its name (case-sensitive) is taken;
            // the field order from reflection is not guaranteed. With no such field the entry ends
            // after the colon.
            var field = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .FirstOrDefault(f => f.FieldType == typeof(string) && f.Name.Contains("text"));
            return field?.GetValue(form) as string;
        }

        public void Dispose()
        {
            // Disposing stops the timer, so dialogs opened after this are no longer answered.
            timer.Dispose();
        }
    }
}
