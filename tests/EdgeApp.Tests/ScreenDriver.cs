/*
 * Lets tests act on forms through their private fields and wait for results while pumping the test
 * thread's messages, so forms shown on that thread keep responding.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EdgeApp.Main;
using Xunit;

namespace EdgeApp.Tests
{
    /// <summary>Drives the main window as a user would: its navigation items, and waiting for the screen to settle.</summary>
    internal static class ScreenDriver
    {
        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public static void Click(MainForm main, string item)
        {
            var element = Field<DevExpress.XtraBars.Navigation.AccordionControlElement>(main, item);
            // The element's PerformClick is non-public, so it is invoked by reflection; DoEvents
            // then lets the click's handlers run.
            element.GetType().GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(element, null);
            Application.DoEvents();
        }

        public static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            // Waits ten seconds at most; the Assert checks done once more, so a timeout fails
            // there.
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done());
        }
    }
}
