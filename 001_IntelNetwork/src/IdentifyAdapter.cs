/*
 * Shows a dialog that names the selected port, prints its slot location and lets the user start
 * and stop the adapter's indicator lights. A click hands the toggle to a worker thread, which
 * checks the adapter's state, calls BlinkLED and flips the button caption. The caption is what the
 * toggle, the timer handler and the close path read to know whether blinking is on. While it is
 * on, a one-second timer flashes the button colour. Closing the form stops the lights if the
 * caption still shows Stop, and always stops the timer.
 */
namespace Intel.Network
{
    using Intel.PROSet.CommonInterface;
    using Release_Manager;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Timers;
    using System.Windows.Forms;

    public class IdentifyAdapter : Form
    {
        private PROSet m_PROSet;
        private IContainer components;
        private IntelButton IABlinkButton;
        private IntelButton IACloseButton;
        private MultiRowLabel IALabelDescription;
        public Label IAAdapterName;
        public Label IALocationValues;
        public Panel IABodyPanel;

        /// <summary>
        /// Elapsed fires every 1000 ms on a thread-pool thread, not the UI thread; only the toggle
        /// and the close path start or stop it.
        /// </summary>
        private System.Timers.Timer BlinkTimer = new System.Timers.Timer(1000);
        /// <summary>
        /// Handle of the last toggle thread, passed back to StartUnlessRunning on each click.
        /// </summary>
        private System.Threading.Thread m_BlinkThread;
        public IdentifyAdapter(PROSet proset)
        {
            this.InitializeComponent();
            PROSet.SetControlText(this, OutputMessages.ACUIDTitle);
            PROSet.ModifyControlLabel(this.IALabelDescription, OutputMessages.ACUIDFormDesc);
            PROSet.SetControlText(this.IACloseButton, OutputMessages.ACUCloseText);

            // Both captions are measured with the same 10-point font so the button fits whichever
            // one is shown; Start is set last, so the form opens showing the caption that
            // IdentifyAdapterBlink compares against.
            Font blinkLight = new Font("Intel Clear", 10);
            PROSet.SetControlText(this.IABlinkButton, OutputMessages.ACUIDStopBlinking);
            Size stopMeasure = TextRenderer.MeasureText(this.IABlinkButton.Text, blinkLight);
            PROSet.SetControlText(this.IABlinkButton, OutputMessages.ACUIDStartBlinking);
            Size startMeasure = TextRenderer.MeasureText(this.IABlinkButton.Text, blinkLight);
            int buttonWidth = Math.Max(startMeasure.Width, stopMeasure.Width);
            // Example: the designer width is 103; if the longer caption measures 110, the button
            // becomes 120 wide and the label moves to 19 + 120 + 5 = 144.
            if (buttonWidth >= IABlinkButton.Width)
            {
                PROSet.SetControlWidth(IABlinkButton, buttonWidth + 10);
                this.IALabelDescription.Location = new Point(IABlinkButton.Right + 5, IABlinkButton.Top);
            }
            // The form width follows the description label's right edge plus a 20 px margin,
            // whether or not the label moved.
            PROSet.SetControlWidth(this, this.IALabelDescription.Right + 20);
            // Must be set before AdapterInfo below, which reads the selected miniport through it.
            this.m_PROSet = proset;
            BlinkTimer.Elapsed += new System.Timers.ElapsedEventHandler(BlinkingButtonEventHandler);
            BlinkTimer.Enabled = false;
            blinkLight.Dispose();
            AdapterInfo();
        }

        public void AdapterInfo ()
        {
            TraceObj trace = new TraceObj();
            this.IAAdapterName.Text = this.m_PROSet.m_strSelectedMiniport;
            // Auto-correct the width of the window so the adapter name is fully visible
            if (this.Width < this.IAAdapterName.DisplayRectangle.Right + 36)
            {
                // Only widens the form, never narrows it, leaving 36 px beyond the name label.
                this.Width = this.IAAdapterName.DisplayRectangle.Right + 36;
            }
            // Adapter Location Information
            string adapterSlotID = (string)this.m_PROSet.m_SelectedMiniport.CimInstanceProperties["SlotID"].Value;
            char[] delim = {':'};
            // SlotID must hold at least three colon-separated fields: the first three fill the
            // format, extra ones are ignored, and fewer make the indexing throw.
            string[] adapterRDI = adapterSlotID.Split(delim);
            this.IALocationValues.Text = string.Format(OutputMessages.ACUAISlotID, adapterRDI[0], adapterRDI[1], adapterRDI[2]);
        }

        private void IABlinkButton_Click(object sender, EventArgs e)
        {
            // BlinkLED runs on its own thread so the dialog stays responsive while it runs. A click
            // while that thread still runs does nothing, so one toggle at a time reads the caption.
            m_BlinkThread = PROSet.StartUnlessRunning(m_BlinkThread, IdentifyAdapterBlink);
        }

        private void IdentifyAdapterBlink()
        {
            TraceObj trace = new TraceObj();
            try
            {
                // The state is a bit mask; a NotSupported or Dead adapter returns with no message
                // and an unchanged caption, while the finally block still runs CleanUp.
                if ((this.m_PROSet.AdapterStateCheck(this.m_PROSet.m_SelectedMiniport) & (long)PROSetState.NotSupported) == (long)PROSetState.NotSupported)
                {
                    return;
                }
                if ((this.m_PROSet.AdapterStateCheck(this.m_PROSet.m_SelectedMiniport) & (long)PROSetState.Dead) == (long)PROSetState.Dead)
                {
                    return;
                }

                #region Check for Low Power Adapter
                string strDeviceID = (string)this.m_PROSet.m_SelectedMiniport.CimInstanceProperties["DeviceID"].Value;
                if (CommonCode.IsLowPower(strDeviceID, this.m_PROSet.m_IntelNetQueryObject))
                {
                    MessageBox.Show(this, OutputMessages.ACUIDBlocked, OutputMessages.ACUIDTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                // This diagnostics switch throws on purpose so the catch path and its error box
                // run.
                if (CommonCode.IsDebuggingEnabled("ACUIdentifyAdapterFail", (int) CommonCode.DiagnosticsBitMap.AcuIdentifyAdapterFail))
                {
                    throw new Exception();
                }
                
                // A caption matching neither text does nothing; on Start the caption turns to Stop
                // before BlinkLED is called with 600, and on Stop BlinkLED gets 0.
                if (this.IABlinkButton.Text == OutputMessages.ACUIDStartBlinking)
                {
                    ButtonTextChange(this.IABlinkButton, OutputMessages.ACUIDStopBlinking);
                    this.m_PROSet.m_IntelNetQueryObject.BlinkLED(m_PROSet.m_SelectedMiniport, 600);
                    BlinkTimer.Start();
                    BlinkTimer.Enabled = true;
                }
                else if (IABlinkButton.Text == OutputMessages.ACUIDStopBlinking)
                {
                    ButtonTextChange(this.IABlinkButton, OutputMessages.ACUIDStartBlinking);
                    this.m_PROSet.m_IntelNetQueryObject.BlinkLED(this.m_PROSet.m_SelectedMiniport, 0);
                    BlinkTimer.Stop();
                }
            }
            catch
            {
                trace.Error("Unable to blink indicator lights for this port");
                MessageBox.Show(this, OutputMessages.ACUIDBlinkError, OutputMessages.ACUIDTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after every path, including the early returns above.
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        private void IACloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each tick flashes the button to a lighter blue for 500 ms, then back to the base blue,
        /// both set on the button's own thread. This happens only while the caption shows the Stop
        /// text.
        /// </summary>
        private void BlinkingButtonEventHandler(object eventObject, ElapsedEventArgs eventArgs)
        {
            if (IABlinkButton.Text == OutputMessages.ACUIDStopBlinking)
            {
                PROSet.SetControlBackColor(IABlinkButton, Color.FromArgb(0xff, 0x00, 0xae, 0xef));
                // The 500 ms pause blocks only the timer's pool thread; with the 1000 ms interval
                // the button spends about half of each second in the lighter colour.
                System.Threading.Thread.Sleep(500);
                PROSet.SetControlBackColor(IABlinkButton, Color.FromArgb(0xff, 0x00, 0x71, 0xc5));
            }
        }

        private void IdentifyAdapter_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormIsClosed();
        }

        private void FormIsClosed()
        {
            TraceObj trace = new TraceObj();
            try
            {
                // A Stop caption means BlinkLED was started and not yet stopped.
                if (IABlinkButton.Text == OutputMessages.ACUIDStopBlinking)
                {
                    m_PROSet.m_IntelNetQueryObject.BlinkLED(m_PROSet.m_SelectedMiniport, 0);
                }
            }
            catch
            {
                trace.Error("Blink LED failed to stop blinking");
            }
            finally
            {
                // CleanUp is paired with the BlinkLED call above, so it runs only when blinking
                // was on; the timer is stopped in every case.
                if (IABlinkButton.Text == OutputMessages.ACUIDStopBlinking)
                {
                    m_PROSet.m_IntelNetQueryObject.CleanUp();
                }
                BlinkTimer.Stop();
            }
        }

        public delegate void ButtonTextChangeDelegate(Button button, string text);

        /// <summary>
        /// Called from the toggle thread; Invoke re-enters this method on the button's thread and
        /// waits, so the caption is already changed when BlinkLED is called.
        /// </summary>
        public void ButtonTextChange(Button button, string text)
        {
            if (button.InvokeRequired)
            {
                button.Invoke(new ButtonTextChangeDelegate(this.ButtonTextChange), button, text);
            }
            else
            {
                button.Text = text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the blink button at (19, 70) with width 103 and the description at x =
        /// 128 are the values the constructor compares against when widening.
        /// </summary>
        private void InitializeComponent()
        {
            this.IAAdapterName = new Label();
            this.IALocationValues = new Label();
            this.IABodyPanel = new Panel();
            this.IACloseButton = new IntelButton();
            this.IABlinkButton = new IntelButton();
            this.IALabelDescription = new MultiRowLabel();
            this.IABodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // IAAdapterName
            // 
            this.IAAdapterName.AutoSize = true;
            this.IAAdapterName.Font = new Font("Intel Clear", 10F);
            this.IAAdapterName.Location = new Point(16, 13);
            this.IAAdapterName.Name = "IAAdapterName";
            this.IAAdapterName.Size = new Size(0, 21);
            this.IAAdapterName.TabIndex = 0;
            // 
            // IALocationValues
            // 
            this.IALocationValues.AutoSize = true;
            this.IALocationValues.Font = new Font("Intel Clear", 8F);
            this.IALocationValues.Location = new Point(16, 40);
            this.IALocationValues.Name = "IALocationValues";
            this.IALocationValues.Size = new Size(0, 19);
            this.IALocationValues.TabIndex = 1;
            // 
            // IABodyPanel
            // 
            this.IABodyPanel.Controls.Add(this.IACloseButton);
            this.IABodyPanel.Dock = DockStyle.Fill;
            this.IABodyPanel.Location = new Point(0, 0);
            this.IABodyPanel.Name = "IABodyPanel";
            this.IABodyPanel.Size = new Size(383, 158);
            this.IABodyPanel.TabIndex = 6;
            // 
            // IACloseButton
            // 
            this.IACloseButton.Anchor = AnchorStyles.Right;
            this.IACloseButton.AutoSize = true;
            this.IACloseButton.BackColor = Color.FromArgb(0, 113, 197);
            this.IACloseButton.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.IACloseButton.FlatAppearance.BorderSize = 0;
            this.IACloseButton.FlatStyle = FlatStyle.Flat;
            this.IACloseButton.Font = new Font("Intel Clear", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.IACloseButton.ForeColor = Color.White;
            this.IACloseButton.Location = new Point(296, 116);
            this.IACloseButton.Name = "IACloseButton";
            this.IACloseButton.Size = new Size(75, 31);
            this.IACloseButton.TabIndex = 3;
            this.IACloseButton.Text = "Close";
            this.IACloseButton.UseVisualStyleBackColor = false;
            this.IACloseButton.Click += new EventHandler(this.IACloseButton_Click);
            // 
            // IABlinkButton
            // 
            this.IABlinkButton.BackColor = Color.FromArgb(0, 113, 197);
            this.IABlinkButton.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);
            this.IABlinkButton.FlatAppearance.BorderSize = 0;
            this.IABlinkButton.FlatStyle = FlatStyle.Flat;
            this.IABlinkButton.Font = new Font("Intel Clear", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.IABlinkButton.ForeColor = Color.White;
            this.IABlinkButton.Location = new Point(19, 70);
            this.IABlinkButton.Name = "IABlinkButton";
            this.IABlinkButton.Size = new Size(103, 30);
            this.IABlinkButton.TabIndex = 2;
            this.IABlinkButton.Text = "Start Blinking";
            this.IABlinkButton.UseVisualStyleBackColor = false;
            this.IABlinkButton.Click += new EventHandler(this.IABlinkButton_Click);
            // 
            // IALabelDescription
            // 
            this.IALabelDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.IALabelDescription.AutoSize = true;
            this.IALabelDescription.Font = new Font("Intel Clear", 9F);
            this.IALabelDescription.Location = new Point(128, 70);
            this.IALabelDescription.Name = "IALabelDescription";
            this.IALabelDescription.RowCount = 2;
            this.IALabelDescription.Size = new Size(233, 38);
            this.IALabelDescription.TabIndex = 4;
            this.IALabelDescription.Text = "Identify this port by blinking the indicator \nlights on the adapter backplate";
            // 
            // IdentifyAdapter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 158);
            this.Controls.Add(this.IABlinkButton);
            this.Controls.Add(this.IALabelDescription);
            this.Controls.Add(this.IALocationValues);
            this.Controls.Add(this.IAAdapterName);
            this.Controls.Add(this.IABodyPanel);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(800, 197);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(16, 197);
            this.Name = "IdentifyAdapter";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Identify Adapter";
            this.FormClosed += new FormClosedEventHandler(this.IdentifyAdapter_FormClosed);
            this.IABodyPanel.ResumeLayout(false);
            this.IABodyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
