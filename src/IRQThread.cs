/*
 * Declares a ThreadClass subclass holding A, B and C byte data for up to ten PPIs; its private
 * procedure saves the last Win32 error, then calls ReportError.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AIOWDMNet;

namespace COS
{
    class IRQThread:ThreadClass
    {
        //active card properties
        //active PPI properties
        Form1.TCOSData[] CardData = new Form1.TCOSData[10];
        int LastError;
        UInt64 COSPPIs;
        int CardNum;

        private void IRQThreadProc()
        {
            LastError = Marshal.GetLastWin32Error();
            ReportError();
        }

        private void ReportError()
        {
        }
    }
}
