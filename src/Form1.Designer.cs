using System;
using System.Windows.Forms;
using AIOWDMNet;

namespace COS
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components. Controls are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxCard = new System.Windows.Forms.ComboBox();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.btnDetectGeneric = new System.Windows.Forms.Button();
            this.btnDetectCOS = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelGeneric = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelCOS = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnHandleWDGIRQ = new System.Windows.Forms.Button();
            this.btnTestWDGTiming = new System.Windows.Forms.Button();
            this.btnCancelWDGTiming = new System.Windows.Forms.Button();
            this.btnReadTemp = new System.Windows.Forms.Button();
            this.btnReadStatus = new System.Windows.Forms.Button();
            this.btnReboot = new System.Windows.Forms.Button();
            this.radioMostlySoft = new System.Windows.Forms.RadioButton();
            this.radioSoft = new System.Windows.Forms.RadioButton();
            this.radioDoNotRestart = new System.Windows.Forms.RadioButton();
            this.checkBoxDisableWDGTimer = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCard
            // 
            this.comboBoxCard.FormattingEnabled = true;
            this.comboBoxCard.Location = new System.Drawing.Point(88, 20);
            this.comboBoxCard.Name = "comboBoxCard";
            this.comboBoxCard.Size = new System.Drawing.Size(489, 21);
            this.comboBoxCard.TabIndex = 0;
            this.comboBoxCard.SelectedIndexChanged += new System.EventHandler(this.comboBoxCard_SelectedIndexChanged);
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(389, 83);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(188, 343);
            this.textBoxMessage.TabIndex = 1;
            // 
            // btnDetectGeneric
            // 
            this.btnDetectGeneric.Location = new System.Drawing.Point(20, 27);
            this.btnDetectGeneric.Name = "btnDetectGeneric";
            this.btnDetectGeneric.Size = new System.Drawing.Size(129, 23);
            this.btnDetectGeneric.TabIndex = 2;
            this.btnDetectGeneric.Text = "Detect Generic IRQs";
            this.btnDetectGeneric.UseVisualStyleBackColor = true;
            this.btnDetectGeneric.Click += new System.EventHandler(this.btnDetectGeneric_Click);
            // 
            // btnDetectCOS
            // 
            this.btnDetectCOS.Location = new System.Drawing.Point(16, 25);
            this.btnDetectCOS.Name = "btnDetectCOS";
            this.btnDetectCOS.Size = new System.Drawing.Size(129, 23);
            this.btnDetectCOS.TabIndex = 3;
            this.btnDetectCOS.Text = "Detect COS IRQs";
            this.btnDetectCOS.UseVisualStyleBackColor = true;
            this.btnDetectCOS.Click += new System.EventHandler(this.btnDetectCOS_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(20, 84);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(129, 23);
            this.btnAbort.TabIndex = 4;
            this.btnAbort.Text = "Abort IRQ Detect";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(502, 439);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Event:";
            // 
            // labelGeneric
            // 
            this.labelGeneric.AutoSize = true;
            this.labelGeneric.Location = new System.Drawing.Point(62, 57);
            this.labelGeneric.Name = "labelGeneric";
            this.labelGeneric.Size = new System.Drawing.Size(44, 13);
            this.labelGeneric.TabIndex = 7;
            this.labelGeneric.Text = "Generic";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Event:";
            // 
            // labelCOS
            // 
            this.labelCOS.AutoSize = true;
            this.labelCOS.Location = new System.Drawing.Point(61, 55);
            this.labelCOS.Name = "labelCOS";
            this.labelCOS.Size = new System.Drawing.Size(84, 13);
            this.labelCOS.TabIndex = 9;
            this.labelCOS.Text = "Change Of state";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Card Name:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelGeneric);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnAbort);
            this.groupBox1.Controls.Add(this.btnDetectGeneric);
            this.groupBox1.Location = new System.Drawing.Point(18, 77);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(171, 122);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Generic IRQ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelCOS);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnDetectCOS);
            this.groupBox2.Location = new System.Drawing.Point(17, 213);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(171, 86);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Change of State";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxDisableWDGTimer);
            this.groupBox3.Controls.Add(this.radioDoNotRestart);
            this.groupBox3.Controls.Add(this.radioSoft);
            this.groupBox3.Controls.Add(this.radioMostlySoft);
            this.groupBox3.Controls.Add(this.btnReboot);
            this.groupBox3.Controls.Add(this.btnReadStatus);
            this.groupBox3.Controls.Add(this.btnReadTemp);
            this.groupBox3.Controls.Add(this.btnCancelWDGTiming);
            this.groupBox3.Controls.Add(this.btnTestWDGTiming);
            this.groupBox3.Controls.Add(this.btnHandleWDGIRQ);
            this.groupBox3.Location = new System.Drawing.Point(204, 78);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(171, 348);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Watchdog";
            // 
            // btnHandleWDGIRQ
            // 
            this.btnHandleWDGIRQ.Location = new System.Drawing.Point(17, 26);
            this.btnHandleWDGIRQ.Name = "btnHandleWDGIRQ";
            this.btnHandleWDGIRQ.Size = new System.Drawing.Size(129, 23);
            this.btnHandleWDGIRQ.TabIndex = 0;
            this.btnHandleWDGIRQ.Text = "Handle Watchdog IRQ";
            this.btnHandleWDGIRQ.UseVisualStyleBackColor = true;
            // 
            // btnTestWDGTiming
            // 
            this.btnTestWDGTiming.Location = new System.Drawing.Point(17, 150);
            this.btnTestWDGTiming.Name = "btnTestWDGTiming";
            this.btnTestWDGTiming.Size = new System.Drawing.Size(129, 23);
            this.btnTestWDGTiming.TabIndex = 1;
            this.btnTestWDGTiming.Text = "Test Watchdog Timing";
            this.btnTestWDGTiming.UseVisualStyleBackColor = true;
            // 
            // btnCancelWDGTiming
            // 
            this.btnCancelWDGTiming.Location = new System.Drawing.Point(17, 185);
            this.btnCancelWDGTiming.Name = "btnCancelWDGTiming";
            this.btnCancelWDGTiming.Size = new System.Drawing.Size(129, 23);
            this.btnCancelWDGTiming.TabIndex = 2;
            this.btnCancelWDGTiming.Text = "Cancel Watchdog Timing";
            this.btnCancelWDGTiming.UseVisualStyleBackColor = true;
            // 
            // btnReadTemp
            // 
            this.btnReadTemp.Location = new System.Drawing.Point(17, 233);
            this.btnReadTemp.Name = "btnReadTemp";
            this.btnReadTemp.Size = new System.Drawing.Size(129, 23);
            this.btnReadTemp.TabIndex = 3;
            this.btnReadTemp.Text = "Read Temperature";
            this.btnReadTemp.UseVisualStyleBackColor = true;
            // 
            // btnReadStatus
            // 
            this.btnReadStatus.Location = new System.Drawing.Point(17, 274);
            this.btnReadStatus.Name = "btnReadStatus";
            this.btnReadStatus.Size = new System.Drawing.Size(129, 23);
            this.btnReadStatus.TabIndex = 4;
            this.btnReadStatus.Text = "Read Status";
            this.btnReadStatus.UseVisualStyleBackColor = true;
            // 
            // btnReboot
            // 
            this.btnReboot.Location = new System.Drawing.Point(17, 311);
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.Size = new System.Drawing.Size(129, 23);
            this.btnReboot.TabIndex = 5;
            this.btnReboot.Text = "Reboot";
            this.btnReboot.UseVisualStyleBackColor = true;
            // 
            // radioMostlySoft
            // 
            this.radioMostlySoft.AutoSize = true;
            this.radioMostlySoft.Location = new System.Drawing.Point(17, 56);
            this.radioMostlySoft.Name = "radioMostlySoft";
            this.radioMostlySoft.Size = new System.Drawing.Size(124, 17);
            this.radioMostlySoft.TabIndex = 6;
            this.radioMostlySoft.TabStop = true;
            this.radioMostlySoft.Text = "\"Mostly Soft\" Restart";
            this.radioMostlySoft.UseVisualStyleBackColor = true;
            // 
            // radioSoft
            // 
            this.radioSoft.AutoSize = true;
            this.radioSoft.Location = new System.Drawing.Point(17, 76);
            this.radioSoft.Name = "radioSoft";
            this.radioSoft.Size = new System.Drawing.Size(91, 17);
            this.radioSoft.TabIndex = 7;
            this.radioSoft.TabStop = true;
            this.radioSoft.Text = "\"Soft\" Restart";
            this.radioSoft.UseVisualStyleBackColor = true;
            // 
            // radioDoNotRestart
            // 
            this.radioDoNotRestart.AutoSize = true;
            this.radioDoNotRestart.Location = new System.Drawing.Point(17, 96);
            this.radioDoNotRestart.Name = "radioDoNotRestart";
            this.radioDoNotRestart.Size = new System.Drawing.Size(96, 17);
            this.radioDoNotRestart.TabIndex = 8;
            this.radioDoNotRestart.TabStop = true;
            this.radioDoNotRestart.Text = "Do Not Restart";
            this.radioDoNotRestart.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableWDGTimer
            // 
            this.checkBoxDisableWDGTimer.AutoSize = true;
            this.checkBoxDisableWDGTimer.Location = new System.Drawing.Point(17, 116);
            this.checkBoxDisableWDGTimer.Name = "checkBoxDisableWDGTimer";
            this.checkBoxDisableWDGTimer.Size = new System.Drawing.Size(140, 17);
            this.checkBoxDisableWDGTimer.TabIndex = 9;
            this.checkBoxDisableWDGTimer.Text = "Disable Watchdof Timer";
            this.checkBoxDisableWDGTimer.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 471);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.comboBoxCard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "WDM Sample";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
       

        #endregion

        /// <summary>
        /// Its SelectedIndexChanged is wired to comboBoxCard_SelectedIndexChanged, so every
        /// index change writes to the card's port.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCard;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button btnDetectGeneric;
        private System.Windows.Forms.Button btnDetectCOS;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the IRQ count, replaced from the IRQ thread through Invoke.
        /// </summary>
        private System.Windows.Forms.Label labelGeneric;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelCOS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// InitializeComponent wires no event handlers for the watchdog group's buttons, radio
        /// buttons or this check box.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDisableWDGTimer;
        private System.Windows.Forms.RadioButton radioDoNotRestart;
        private System.Windows.Forms.RadioButton radioSoft;
        private System.Windows.Forms.RadioButton radioMostlySoft;
        private System.Windows.Forms.Button btnReboot;
        private System.Windows.Forms.Button btnReadStatus;
        private System.Windows.Forms.Button btnReadTemp;
        private System.Windows.Forms.Button btnCancelWDGTiming;
        private System.Windows.Forms.Button btnTestWDGTiming;
        private System.Windows.Forms.Button btnHandleWDGIRQ;
    }//END Form1 CLASS
}//END Namespace COS
