/*
 * Runs Form1 end to end against the AIOWDM stub. Each test sets the card list and IRQ period in
 * the environment, opens the form, and then checks named controls and the stub's port table.
 * Background IRQ waits report through the UI thread, so the tests pump Windows messages rather
 * than sleep. PumpUntil fails a test after ten seconds instead of hanging it. Private Form1
 * fields, the worker thread and the static mutex, are read by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AIOWDMNet;
using COS;
using Xunit;

namespace COS.Tests
{
    // Form1 keeps its state in statics, so these tests run one at a time in this one class.
    public class JobTests : IDisposable
    {
        Form1 form;

        Form1 Start(string cards, string irqMs = null)
        {
            // The stub reads these variables on every call, so changing them later in a test
            // affects the next wait; null unsets them, giving no driver or waits that never time
            // out.
            Environment.SetEnvironmentVariable("AIOWDM_CARDS", cards);
            Environment.SetEnvironmentVariable("AIOWDM_IRQ_MS", irqMs);
            form = new Form1();
            form.Show();
            return form;
        }

        public void Dispose()
        {
            // Closing aborts any wait that a failed test left pending.
            form.Close();
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; Single throws on zero or several matches, so a renamed
            // or duplicated control fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        string Message { get { return Find<TextBox>("textBoxMessage").Text; } }

        static void Pump(int ms)
        {
            // DoEvents lets the UI thread run worker reports, timer ticks and closes that would
            // otherwise queue behind the test.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        static void PumpUntil(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            Assert.True(done());
        }

        [Fact]
        public void StartListsTheRecognisedCards()
        {
            Start("0E60:D000,22C0:E000,2EE0:F000");

            Assert.Equal("WDM Sample", form.Text);
            // Device IDs 0E60, 22C0 and 2EE0 are expected to give these names, in the order the
            // cards are listed.
            Assert.Equal(new[] { "PCI-DIO-48S Parallel Digital I/O Card", "PCI-WDG-CSM or P104 WDG Board", "PCIe-DIO-24S-CTR12 Parallel Digital I/O Card" },
                Find<ComboBox>("comboBoxCard").Items.Cast<string>());
            Assert.False(Find<Button>("btnDetectCOS").Enabled);
        }

        [Fact]
        public void NoDriverWarnsThenFindsNoCard()
        {
            bool warned = false;
            // A WinForms timer ticks only while messages are pumped, so it is started before Start
            // and can close a "Warning" form shown during start-up; ToList copies the open forms
            // before Close changes that collection.
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Warning").ToList())
                {
                    warned = true;
                    open.Close();
                }
            };
            closer.Start();
            Start(null);
            closer.Stop();

            Assert.True(warned);
            Assert.Equal("No Card Found", Find<ComboBox>("comboBoxCard").Text);
            Assert.False(Find<ComboBox>("comboBoxCard").Enabled);
            Assert.StartsWith("No cards were found!", Message);
        }

        [Fact]
        public void LoadListsValidCardsAloneAndClearsTheFirstCardsInterrupt()
        {
            Start("1234:C000,0E60:D000");
            // ID 1234 is not a recognised card, so only the 0E60 card is listed.
            Assert.Equal(new[] { "PCI-DIO-48S Parallel Digital I/O Card" }, Find<ComboBox>("comboBoxCard").Items.Cast<string>());
            Assert.Equal("", Message);
            form.Close();

            Start("1234:C000");
            Assert.Equal(new[] { "No Valid Card Found" }, Find<ComboBox>("comboBoxCard").Items.Cast<string>());
            Assert.StartsWith("No valid card was found!", Message);
            form.Close();

            // The port table is static and outlives the form, so both ports are set before
            // start-up; only base D000 plus 0xB is cleared, which shows that the clear uses the
            // card's base rather than 0.
            AIOWDM.OutPortB(0xD00B, 0xFF);
            AIOWDM.OutPortB(0x0B, 0xFF);
            Start("0E60:D000");
            Assert.Equal(0u, AIOWDM.InPortB(0xD00B));
            Assert.Equal(0xFFu, AIOWDM.InPortB(0x0B));
        }

        [Fact]
        public void ChoosingACardClearsItsInterrupt()
        {
            Start("2EE0:C000,0E60:D000");
            // Set after Start, so the start-up clear cannot account for the 0 read below.
            AIOWDM.OutPortB(0xD00B, 0xFF);

            Find<ComboBox>("comboBoxCard").SelectedIndex = 1;

            Assert.Equal(0u, AIOWDM.InPortB(0xD00B));
        }

        [Fact]
        public void DetectGenericCountsIrqsAndRefusesASecondWait()
        {
            Start("0E60:D000", "50");
            Label events = Find<Label>("labelGeneric");

            Find<Button>("btnDetectGeneric").PerformClick();
            Assert.StartsWith("Detecting generic IRQs; ", Message);
            // The two readings taken one change apart must differ by exactly one, so each IRQ
            // updates the count, shown right-aligned in three columns, such as "  7".
            PumpUntil(() => events.Text != "Generic");
            string first = events.Text;
            PumpUntil(() => events.Text != first);
            int count = int.Parse(events.Text);
            Assert.Equal(String.Format("{0,3}", count), events.Text);
            Assert.Equal(count - 1, int.Parse(first));

            // No more IRQs: the thread settles in a wait that stays pending.
            Environment.SetEnvironmentVariable("AIOWDM_IRQ_MS", null);
            // Lets the running 50 ms wait finish so that the worker enters an endless one; the
            // stub then refuses a second wait on the same card.
            Pump(300);
            Find<Button>("btnDetectGeneric").PerformClick();
            PumpUntil(() => Message == "Error: this card already has a pending IRQ request. IRQ request aborted.");

            Find<Button>("btnAbort").PerformClick();
            PumpUntil(() => Message == "IRQ request aborted.");
        }

        [Fact]
        public void AbortEndsThePendingWaitOnly()
        {
            Start("0E60:D000");
            Find<Button>("btnDetectGeneric").PerformClick();
            // With no IRQ period, the worker's wait never ends unless aborted; the pause lets it
            // start before Abort is pressed.
            Pump(200);

            Find<Button>("btnAbort").PerformClick();
            Assert.Equal("Aborting IRQ detection...", Message);
            PumpUntil(() => Message == "IRQ request aborted.");

            Find<Button>("btnAbort").PerformClick();
            // The stub's AbortRequest finds no pending wait and returns 0, and the message is set
            // without waiting for the worker.
            Assert.Equal("No IRQ request to abort.", Message);
        }

        [Fact]
        public void DetectCosShowsItsInstructions()
        {
            Start("0E60:D000");

            Find<Button>("btnDetectCOS").PerformClick();

            Assert.Equal("Detecting COS IRQs; change the input data to see the COS data update. Press 'Abort IRQ Detect' to cancel when done.", Message);
        }

        [Fact]
        public void ExitAbortsThePendingWaitSilentlyAndCloses()
        {
            Start("0E60:D000");
            Find<Button>("btnDetectGeneric").PerformClick();
            Pump(200);
            var waiter = (Thread)typeof(Form1).GetField("myThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Taken before Exit, because the form is disposed afterwards.
            TextBox message = Find<TextBox>("textBoxMessage");

            Find<Button>("btnExit").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.True(waiter.Join(5000));
            // Gives the ended worker time to post a message; the text must stay as it was before
            // Exit.
            Pump(100);
            Assert.StartsWith("Detecting generic IRQs; ", message.Text);

            // Exit pressed while the worker reports an IRQ: the report waits on this UI thread,
            // so the mutex that Exit takes first must be free, and the worker must then end.
            Start("0E60:D000", "50");
            Find<Button>("btnDetectGeneric").PerformClick();
            // Sleep does not pump, so a worker reporting an IRQ stays blocked in its report.
            Thread.Sleep(300);
            waiter = (Thread)typeof(Form1).GetField("myThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            var mut = (Mutex)typeof(Form1).GetField("mut", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Times out instead of deadlocking if the blocked worker holds the mutex. A Mutex
            // belongs to the thread that took it, so it is released here before Exit takes it on
            // this same thread.
            bool free = mut.WaitOne(1000);
            if (free)
            {
                mut.ReleaseMutex();
                Find<Button>("btnExit").PerformClick();
            }
            else
                Environment.SetEnvironmentVariable("AIOWDM_IRQ_MS", null);
            Pump(300);
            Assert.True(free);
            Assert.True(form.IsDisposed);
            Assert.True(waiter.Join(5000));
        }
    }
}
