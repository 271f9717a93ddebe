// Stand-in for the AIOWDM driver library and the PCI cards behind it; no real driver or
// hardware is touched. Written from the calls that COS makes.
// AIOWDM_CARDS: the cards, "ID:Base" pairs in hex, comma-separated (unset: no driver).
// AIOWDM_IRQ_MS: each card raises an IRQ this many milliseconds into a wait (unset: never).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace AIOWDMNet
{
    /// <summary>
    /// Keeps written port values in a lock-guarded table shared by all callers, so a port that was
    /// never written reads 0, and values persist across forms and tests; re-reads the card list on
    /// every call; gives each card at most one pending wait, an event that a timeout, standing for
    /// the IRQ, or AbortRequest ends; the fixed 0xAA55 read without a driver has no meaning in this
    /// stub.
    /// </summary>
    public static class AIOWDM
    {
        const int ERROR_INVALID_FUNCTION = 1;
        const int ERROR_FILE_NOT_FOUND = 2;
        const int ERROR_OPERATION_ABORTED = 995;

        static readonly object sync = new object();
        static readonly Dictionary<UInt32, byte> ports = new Dictionary<UInt32, byte>();
        static readonly Dictionary<Int64, ManualResetEvent> pendingWaits = new Dictionary<Int64, ManualResetEvent>();

        // Each card as { ID, Base }, or null when the driver is not installed.
        static List<UInt32[]> Cards()
        {
            string setting = Environment.GetEnvironmentVariable("AIOWDM_CARDS");
            if (setting == null)
                return null;
            var cards = new List<UInt32[]>();
            foreach (string pair in setting.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(':');
                cards.Add(new[] { Convert.ToUInt32(parts[0].Trim(), 16), Convert.ToUInt32(parts[1].Trim(), 16) });
            }
            return cards;
        }

        static bool CardExists(Int64 CardNum)
        {
            List<UInt32[]> cards = Cards();
            return cards != null && CardNum >= 0 && CardNum < cards.Count;
        }

        static void SetLastError(int code)
        {
            typeof(Marshal).GetMethod("SetLastWin32Error", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { code });
        }

        public static UInt32 InPortB(UInt32 Port)
        {
            if (Cards() == null)
                return 0xAA55;
            lock (sync)
            {
                byte value;
                ports.TryGetValue(Port, out value);
                return value;
            }
        }

        public static UInt32 OutPortB(UInt32 Port, byte Value)
        {
            lock (sync)
                ports[Port] = Value;
            return 0;
        }

        public static Int32 GetNumCards()
        {
            List<UInt32[]> cards = Cards();
            return cards == null ? 0 : cards.Count;
        }

        public static UInt32 QueryCardInfo(Int64 CardNum, out UInt32 DeviceID, out UInt32 Base, out UInt32 NameSize, out String Name)
        {
            DeviceID = 0;
            Base = 0;
            NameSize = 0;
            Name = "";
            if (!CardExists(CardNum))
                return ERROR_FILE_NOT_FOUND;
            UInt32[] card = Cards()[(int)CardNum];
            DeviceID = card[0];
            Base = card[1];
            Name = String.Format("PCI card {0:X4}", DeviceID);
            NameSize = (UInt32)Name.Length;
            return 0;
        }

        public static UInt32 WDGInit(Int64 CardNum)
        {
            return CardExists(CardNum) ? 1u : 0u;
        }

        // Blocks until the card's next IRQ (nonzero), or fails with 0 and a last error.
        public static UInt32 WaitForIRQ(Int64 CardNum)
        {
            if (!CardExists(CardNum))
            {
                SetLastError(ERROR_FILE_NOT_FOUND);
                return 0;
            }
            var abort = new ManualResetEvent(false);
            lock (sync)
            {
                if (pendingWaits.ContainsKey(CardNum))
                {
                    SetLastError(ERROR_INVALID_FUNCTION);
                    return 0;
                }
                pendingWaits[CardNum] = abort;
            }
            string period = Environment.GetEnvironmentVariable("AIOWDM_IRQ_MS");
            bool aborted = abort.WaitOne(period == null ? Timeout.Infinite : int.Parse(period));
            ManualResetEvent current;
            lock (sync)
                if (pendingWaits.TryGetValue(CardNum, out current) && current == abort)
                    pendingWaits.Remove(CardNum);
            if (aborted)
            {
                SetLastError(ERROR_OPERATION_ABORTED);
                return 0;
            }
            return 1;
        }

        // Ends the card's pending wait: nonzero if there was one.
        public static UInt32 AbortRequest(Int64 CardNum)
        {
            lock (sync)
            {
                ManualResetEvent abort;
                if (!pendingWaits.TryGetValue(CardNum, out abort))
                    return 0;
                pendingWaits.Remove(CardNum);
                abort.Set();
                return 1;
            }
        }
    }
}
