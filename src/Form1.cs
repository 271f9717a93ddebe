using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AIOWDMNet;

namespace COS
{
    public partial class Form1 : Form
    {
        //Declaration of data to be saved per card configured in COS
        public struct TCardData
        {
            /// <summary>
            /// A single instance of this struct is reused for every card in Form1_Load, so after
            /// the loop only the last card's values remain.
            /// </summary>
            public Int32 mi;
            public UInt64 Base;
            public UInt64 PPIs;
            public Boolean IsWDG;
            public UInt64 IRQCount;
            public String Log;
            public UInt64 WDGPets;
            //Constructor for structure
            public TCardData(Int32 i)
            {
                mi = i;
                Base = 0;
                PPIs = 0;
                IsWDG = false;
                IRQCount = 0;
                // The log starts as the literal text "NULL", not a null reference.
                Log = "NULL";
                WDGPets = 0;
            }
        }

        //data for an individual PPI of the 24-line card:
        public struct TCOSData
        {
            /// <summary>
            /// One byte per port of a PPI.
            /// </summary>
            public byte A;
            public byte B;
            public byte C;
        }

        private const int numIterations = 1;
        private const int numThreads =  1;

        /// <summary>
        /// Shared across all form instances, as are CardNum, numIRQ, LastError, bAbort and mut.
        /// </summary>
        private static int NumCards = 0;                //number of cards found
        private Thread myThread;
        public TCardData CardData;                //card descriptor info (per card)
        private static uint CardNum = 0;
        private static int numIRQ = 0;
        private static int LastError = 0;
        private UInt32 Status = 0;

        private static bool bAbort = false;
        /// <summary>
        /// Guards bAbort, numIRQ and LastError between the UI thread and the IRQ thread. The owning
        /// thread may re-enter it.
        /// </summary>
        private static Mutex mut = new Mutex();

        public delegate void UpdateErrTextCallback(string text);
        public delegate void UpdateTextCallback(string text);

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Boolean bValidCardFound;
            UInt32 ID;
            UInt32 Base;
            String Log;

            //read through the card table looking for supported cards;
            //watchdog cards are initialized when they are found

            //determine if extended WDM driver is installed and running

            //ACCESNT.SYS version:
            //Check to see if ACCESNT.SYS is installed:
            if (AIOWDM.InPortB(97) == 0xaa55)
            {
                // Loading continues after this warning whatever the user clicks.
                MessageBox.Show("ACCESNT.SYS not detected. Please copy ACCESNT.SYS into [NT]/system32/drivers and re-run this sample.", "Warning");
            }

            bValidCardFound = false;

            UInt32 size = 256;
            UInt16[] Data = new UInt16[256];
            CardData.Base = 0;
            CardData.PPIs = 0;
            CardData.IRQCount = 0;
            CardData.WDGPets = 0;
            CardData.IsWDG = false;

            NumCards = AIOWDM.GetNumCards();
            if (NumCards == 0)
            {
                Log = String.Format("No Card Found");
                this.comboBoxCard.Items.Add(Log);
                this.comboBoxCard.SelectedIndex = 0;
                this.textBoxMessage.Text = "No cards were found!";
                this.textBoxMessage.Text += "This may mean the card is not installed. ";
                this.textBoxMessage.Text += "Check Device Manager for a card and its status";
                this.textBoxMessage.Text += "You may consider rebooting your system.";
                this.comboBoxCard.Enabled = false;
            }
            else
            {
                // CardNum is a uint and NumCards an int; both are widened to long for the compare,
                // and NumCards is at least 1 in this branch.
                for (CardNum = 0; CardNum <= NumCards - 1; CardNum++) //count the cards the computer has
                {
                    // Only IsWDG is reset per card, so an ID that matches no case keeps the
                    // previous card's PPIs and Base.
                    CardData.IsWDG = false;
                    
                    // Log receives the driver's name for the card; the recognised cases below
                    // overwrite it with display text.
                    Status = AIOWDM.QueryCardInfo(CardNum, out ID, out Base, out size, out Log);
                    switch (ID)
                    {
                        // These two IDs set PPIs but add no combo entry and leave bValidCardFound unchanged.
                        case 0x0E50:
                            CardData.PPIs = 1;
                            break;
                        case 0x0E56:
                            CardData.PPIs = 1;
                            break;
                        case 0x0E60: //PCI-DIO-48S
                            CardData.PPIs = 2;
                            Log = String.Format("PCI-DIO-48S Parallel Digital I/O Card");
                            this.comboBoxCard.Items.Add(Log);
                            // Base is set first: the SelectedIndexChanged raised by the first
                            // card's index change clears the interrupt at CardData.Base + 11.
                            CardData.Base = Base;
                            this.comboBoxCard.SelectedIndex = 0;
                            bValidCardFound = true;
                            break; 
 
                        case 0x22C0:
                        case 0x25C0:
                        case 0x2FC0:
                        case 0x2FC1: //watchdog cards
                            CardData.PPIs = 1;
                            Log = String.Format("PCI-WDG-CSM or P104 WDG Board");
                            this.comboBoxCard.Items.Add(Log);
                            CardData.Base = Base;
                            this.comboBoxCard.SelectedIndex = 0;
                            //set this WDG card up:
                            CardData.IsWDG = true;
                            // Once any watchdog card is found, COS detection stays disabled for
                            // the session.
                            AIOWDM.WDGInit(CardNum);
                            this.btnDetectCOS.Enabled = false; //no COS detection for WDG cards
                            bValidCardFound = true;
                            break;

                        case 0x2EE0: //PCIe-DIO-24S-CTR12 Card
                            CardData.PPIs = 1;
                            Log = String.Format("PCIe-DIO-24S-CTR12 Parallel Digital I/O Card");
                            this.comboBoxCard.Items.Add(Log);
                            CardData.Base = Base;
                            this.comboBoxCard.SelectedIndex = 0; 

                            bValidCardFound = true;
                            break;

                    }
                    //create a Default Log (only for active PPIs)
                    if (CardData.PPIs != 0 && !CardData.IsWDG)
                    {
                        CardData.Log = "AIOWDM provides generic IRQ-handling functions for all cards and special IRQ-handling functions for COS cards like this one. \r\n\r\nClick 'Detect Generic IRQs' to handle IRQs generically for the card selected above, or 'Detect COS IRQs' to handle IRQs for the card selected above by updating COS data. \r\n\r\n";
                    }
                    else
                    {
                        if (CardData.IsWDG)
                        {
                            //create a Default Log
                            CardData.Log = "AIOWDM provides generic IRQ-handling functions for all cards and special functions for watchdog cards like this one.\r\n\r\nClick 'Detect Generic IRQs' to handle IRQs generically for the card selected above, or 'Handle Watchdog IRQ' to handle the next IRQ for the card selected above with the selected action.\r\n\r\nYou can also click 'Test Watchdog Timing' to set the watchdog timer, pet it a few times, then let it time out, 'Read Temp' to read the temperature(if installed),'Read Status' to read the card''s status byte,or 'Reboot' to quickly reboot your computer.\r\n\r\n";
                        }
                        else
                        {
                            //card not supported for on-board processing
                            CardData.Log = "AIOWDM provides generic IRQ-handling functions for all cards. \r\n\r\nClick 'Detect Generic IRQs' to handle IRQs for the card selected above.\r\n\r\n";
                        }
                    }
                }
                // Runs once, after every card was read, when none was recognised.
                if (NumCards == 0 || bValidCardFound == false)
                {
                    Log = String.Format("No Valid Card Found");
                    this.comboBoxCard.Items.Add(Log);
                    this.comboBoxCard.SelectedIndex = 0;
                    this.textBoxMessage.Text = "No valid card was found!";
                    this.textBoxMessage.Text += "This may mean the card is not installed. ";
                    this.textBoxMessage.Text += "Check Device Manager for a card and its status";
                    this.textBoxMessage.Text += "You may consider rebooting your system.";
                }
            }
            // Reset so the IRQ thread always waits on card 0.
            CardNum = 0;
        }//end Form1_Load(...)

        private void FindCardsWDM()
        {

        }

        //Thread procedure that waits for an IRQ to occur on a card
        //until an error occurs or the request is aborted:
        void MyThreadProc()
        {
            uint ReturnCode;

            while (!bAbort)
            {
                //wait here (until aborted) to wait and
                //service IRQs for the card
                ReturnCode = AIOWDM.WaitForIRQ(CardNum);

                //on exit from WaitForIRQ here, check for error 
                if (ReturnCode != 0)
                {    //i.e., no errors: WaitIRQ completed

                    //check for program/user abort condition
                    if (!bAbort)
                        ReportIRQ();
                }
                else
                { //return code indicated some error condition

                    //check for program/user abort condition
                    if (!bAbort)
                        ReportError();
                    // A zero return ends the thread; so does bAbort, checked before each wait.
                    return; //end thread exit/ error
                }
            }//while(!bAbort)
        } //end MyThreadproc()


        //Error condition will respond with error text into the Form
        private void UpdateErrorText(string text)
        {
            this.textBoxMessage.Text = text;
        }

        private void ReportError()
        {
            // The mutex is released before the synchronous Invoke, so a UI thread that waits for it
            // (Exit, closing) cannot block the Invoke.
            mut.WaitOne();
            // Must be read before any other call that could change this thread's last error.
            LastError = Marshal.GetLastWin32Error();

            const int ERROR_SUCCESS = 0;
            const int ERROR_INVALID_FUNCTION = 1;
            const int ERROR_FILE_NOT_FOUND = 2;
            const int ERROR_NO_MORE_FILES = 18;
            const int ERROR_OPERATION_ABORTED = 995;

            string strInfo = null;

            // Only 995 and 1 get specific texts; every other code, including 0, gets the generic
            // message.
            if (LastError == ERROR_OPERATION_ABORTED)
                strInfo = "IRQ request aborted.";
            else
            {
                if (LastError == ERROR_INVALID_FUNCTION)
                    strInfo = "Error: this card already has a pending IRQ request. IRQ request aborted.";
                else
                    strInfo = "Some error occurred in the driver. IRQ request aborted.";
            }

            mut.ReleaseMutex();

            //write final results to text box control
            this.textBoxMessage.Invoke(new UpdateErrTextCallback(this.UpdateErrorText), new object[] { strInfo });

        }

        private void ReportIRQ()
        {
            mut.WaitOne();
            numIRQ++;
            // Copied while the mutex is held, so each report shows its own count.
            int count = numIRQ;

            mut.ReleaseMutex();

            ReceiveGenIRQ(count);
        }

        //This will respond with generic IRQ count text into the Form
        private void UpdateText(string text)
        {
            this.labelGeneric.Text = text;
        }

        public void ReceiveGenIRQ(int count)
        {
            // Right-aligned to width 3: 7 gives "  7", and 1234 prints in full as "1234".
            string strNum = String.Format("{0,3:D}", count);
            // labelGeneric is updated with strNum
            labelGeneric.Invoke(new UpdateTextCallback(this.UpdateText), new object[] { strNum });
        }
        
        private void comboBoxCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clear Interrupt, if interrupt has been serviced.
            uint portaddr = (uint)CardData.Base + 11;
            // The uint cast keeps the low 32 bits of Base; with Base 0xD000 this writes 0 to port
            // 0xD00B.
            AIOWDM.OutPortB(portaddr, 0); 

        }

        private void btnDetectGeneric_Click(object sender, EventArgs e)
        {
            //use this IRQ thread to simply report if an IRQ has occured
            //and how many have occurred since starting this thread
            uint portaddr = (uint)CardData.Base + 11;  
           // The clear must come before the thread starts waiting, so an IRQ latched earlier does
           // not count.
           AIOWDM.OutPortB(portaddr, 0); //clear the IRQ,
            //have to do this every time before waiting for IRQ
            //start WaitForIRQ thread to look for IRQ.
            bAbort = false;
            // Each click starts another thread; the field keeps only the latest one.
            this.myThread = new Thread(this.MyThreadProc);
            this.myThread.Name = String.Format("Thread{0}", 1);

            this.myThread.Start();
            this.textBoxMessage.Text = "Detecting generic IRQs; generate IRQs to see this sample count them. Press 'Abort IRQ Detect' to cancel when done.";
        }

        private void btnDetectCOS_Click(object sender, EventArgs e)
        {
            LastError = Marshal.GetLastWin32Error();
            // Runs on the UI thread, where Invoke calls UpdateErrorText directly. Its text is then
            // replaced by the next line.
            ReportError();

            this.textBoxMessage.Text = "Detecting COS IRQs; change the input data to see the COS data update. Press 'Abort IRQ Detect' to cancel when done.";
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Always aborts card 0. A nonzero return means a wait was pending.
            UInt32 ReturnCode = AIOWDM.AbortRequest(0);

            // bAbort stays false, so the waiting thread still reports how its wait ended.
            if (ReturnCode != 0)
                this.textBoxMessage.Text = "Aborting IRQ detection...";
            else
                this.textBoxMessage.Text = "No IRQ request to abort.";

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            //abort any thread and close this form
            mut.WaitOne();
            // Set before AbortRequest so the woken thread reports nothing.
            bAbort = true;

            AIOWDM.AbortRequest(0);

            mut.ReleaseMutex();

            // Close raises FormClosing, which repeats the abort under the mutex.
            this.Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Critical Section: control flag
            mut.WaitOne();
            // Also runs when the window's close box is used, not only via Exit.
            bAbort = true; //stop back-up thread

            AIOWDM.AbortRequest(0);

            mut.ReleaseMutex();
        }
    }//end Form1 class
} //end namespace COS
