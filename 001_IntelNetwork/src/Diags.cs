/*
 * Provides a collapsible diagnostics panel whose three buttons each run one list of CIM diagnostic
 * tests held by the shared PROSet object against its selected miniport, writing the results into a
 * read-only rich text box. The constructor sets localized texts, evens out the button widths,
 * aligns multi-line descriptions and records the expanded height. Each run goes through
 * PROSet.StartUnlessRunning onto a worker thread. The worker reaches the text box only through the
 * RichTextBox* helpers at the bottom, which forward the call to the UI thread when needed.
 * SetPROSet must be called before any test or help click, because m_PROSet is used there without a
 * null check.
 */
using Intel.PROSet;
using Intel.PROSet.CommonInterface;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Intel.Network
{
    public partial class Diags : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Null until SetPROSet runs. It holds the test lists, the selected miniport, the query
        /// object and the shared m_bRichTextboxCleared flag that all three test functions read and
        /// reset.
        /// </summary>
        private PROSet m_PROSet;
        /// <summary>
        /// Expanded height. It is taken at the end of the constructor, after the layout
        /// adjustments, and DiagArrow_Click restores it.
        /// </summary>
        private int fullHeight;
        /// <summary>
        /// All three click handlers pass in and overwrite this one field. Whatever
        /// StartUnlessRunning checks on it therefore applies to a run started by any of the
        /// buttons, not only the same one.
        /// </summary>
        private Thread m_TestThread;

        /// <summary>
        /// The order matters: the controls must exist before their texts are set, and the sizing
        /// helpers read sizes that follow from those texts.
        /// </summary>
        public Diags()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Strings
            //
            PROSet.ModifyControlLabel(this.DiagLabel, OutputMessages.ACUDiagnosticsLabel);
            PROSet.ModifyControlLabel(this.AvailableTestsLabel, OutputMessages.ACUDiagAvailableTestsLabel);
            PROSet.ModifyControlLabel(this.CableDesc, OutputMessages.ACUCableTestDescription);
            PROSet.ModifyControlLabel(this.ConnectionDesc, OutputMessages.ACUConnectionTestDescription);
            PROSet.ModifyControlLabel(this.HardwareDesc, OutputMessages.ACUHWTestDescription);
            PROSet.ModifyControlLabel(this.TestResultsLabel, OutputMessages.ACUTestResultsLabel);
            PROSet.SetControlText(this.CableTestsButton, OutputMessages.ACUCableTestText);
            PROSet.SetControlText(this.ConnectionTestsButton, OutputMessages.ACUConnectionTestsText);
            PROSet.SetControlText(this.HWTestButton, OutputMessages.ACUHWTestsText);

            // Runs after the texts are set because the buttons are AutoSize in the designer, so
            // their widths follow the new captions that this method reads.
            AdjustDiagButtonsWidth();
            // The description labels are AutoSize with a 225 pixel maximum width, so long
            // localized text wraps and makes a label taller. This method relies on that height.
            AdjustDescriptLabelTop();

            //
            // Save the height before minimized.
            //
            fullHeight = this.Height;

            // Set in code because the box is ReadOnly from the designer, and a read-only
            // RichTextBox otherwise draws with the control background instead of white.
            DiagResultTextBox.BackColor = Color.White;
        }


        /// <summary>
        /// Adjust the width of the diagnostics buttons based on the width of the text.
        /// </summary>
        private void AdjustDiagButtonsWidth()
        {
            // Ends up as the largest of the three widths. For widths 126, 140 and 131 the second
            // branch matches and it becomes 140. On a tie the first matching branch wins, which
            // gives the same value.
            int headerWidth = 0;

            int buttonWidthA = CableTestsButton.Width;
            int buttonWidthB = ConnectionTestsButton.Width;
            int buttonWidthC = HWTestButton.Width;

            //
            // Find the biggest button width.
            //
            if (buttonWidthA >= buttonWidthB && buttonWidthA >= buttonWidthC)
            {
                headerWidth = buttonWidthA;
            }
            else if (buttonWidthB >= buttonWidthA && buttonWidthB >= buttonWidthC)
            {
                headerWidth = buttonWidthB;
            }
            else if (buttonWidthC >= buttonWidthA && buttonWidthC >= buttonWidthB)
            {
                headerWidth = buttonWidthC;
            }

            // One of the three branches above always matches, so this is zero only when the
            // largest width, and therefore every width, is zero. In that case nothing is resized.
            if (headerWidth != 0)
            {
                //
                // Set all the diagnostic buttons width to this.
                //
                CableTestsButton.AutoSize = false;
                ConnectionTestsButton.AutoSize = false;
                HWTestButton.AutoSize = false;
                
                // AutoSize is now off on all three buttons, so these equal widths stay put instead
                // of snapping back to each button's own text width.
                PROSet.SetControlWidth(CableTestsButton, headerWidth);
                PROSet.SetControlWidth(ConnectionTestsButton, headerWidth);
                PROSet.SetControlWidth(HWTestButton, headerWidth);
            }
        }

        /// <summary>
        /// Set the buttons top if text is long.
        /// </summary>
        private void AdjustDescriptLabelTop()
        {
            // 20 is the height the designer gives a one-line description. A taller label has
            // wrapped, and its top is moved up to its button's top so the extra lines stay beside
            // the button. For example, CableDesc moves from 37 to the button's 31.
            if (CableDesc.Height > 20)
            {
                PROSet.SetControlTop(CableDesc, CableTestsButton.Top);
            }
            
            if (ConnectionDesc.Height > 20)
            {
                PROSet.SetControlTop(ConnectionDesc, ConnectionTestsButton.Top);
            }
            
            if (HardwareDesc.Height > 20)
            {
                PROSet.SetControlTop(HardwareDesc, HWTestButton.Top);
            }
        }

        /// <summary>
        /// Must be called before any test button or the help icon is used, since those paths
        /// dereference m_PROSet directly.
        /// </summary>
        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Handle the arrow button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagArrow_Click(object sender, EventArgs e)
        {
            // The control counts as collapsed when its height equals the header's, which is 34 in
            // the designer. A click toggles between 34 with the down arrow and fullHeight with the
            // up arrow.
            if (this.Height == DiagHeader.Height)
            {
                this.Height = fullHeight;
                DiagArrow.Image = Properties.Resources._076_up;
            }
            else
            {
                this.Height = DiagHeader.Height;
                DiagArrow.Image = Properties.Resources._078_down;
            }
        }

        /// <summary>
        /// Display a hand cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagArrow_MouseEnter(object sender, EventArgs e)
        {
            // The cursor is set on the whole control, so MouseLeave below is what restores it.
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Display a normal cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagArrow_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handle the Run Cable Test button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CableTestsButton_Click(object sender, EventArgs e)
        {
            // Tests run on a new STA thread so the UI keeps pumping messages. The clipboard calls
            // in RichTextBoxPasteImage need STA. A click while a run is still going does nothing,
            // so one run writes into the box at a time.
            m_TestThread = PROSet.StartUnlessRunning(m_TestThread, CableTestFunction, ApartmentState.STA);
        }

        /// <summary>
        /// Run the Cable test.
        /// </summary>
        private void CableTestFunction()
        {
            // Runs on the worker thread started by the click handler. Every write to
            // DiagResultTextBox goes through the marshalling helpers, except that TextLength is
            // read directly as an argument.
            TraceObj trace = new TraceObj();

            // The bar is sized to the number of tests and started before the adapter-state check.
            // ProgressBarFinished below therefore runs whether or not any test runs.
            m_PROSet.ProgressBarStart(m_PROSet.m_CableDiag.Count);

            // AdapterStateCheck is queried twice, once per bit. When either the recovery-mode or
            // the safe-mode bit is set, no test runs, and only the closing separator line is
            // written.
            if (((m_PROSet.AdapterStateCheck(m_PROSet.m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) != Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) &&
                ((m_PROSet.AdapterStateCheck(m_PROSet.m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) != Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT))
            {
                // The flag lives on the shared PROSet object. When it is set, the box is emptied
                // before this run's header. It is then cleared, so later runs append below earlier
                // ones until something sets it again.
                if (m_PROSet.m_bRichTextboxCleared)
                {
                    m_PROSet.ClearRichTextbox(DiagResultTextBox);
                }

                m_PROSet.m_bRichTextboxCleared = false;

                m_PROSet.RichTextBoxForeColor(DiagResultTextBox, SystemColors.WindowText);
                RichTextBoxAppendText(DiagResultTextBox, OutputMessages.ACUDiagsCableTestResultsTitle);
                RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 10));
                RichTextBoxAppendText(DiagResultTextBox, "[" + DateTime.Now.ToString() + "] :\n");
                // Moving SelectionStart to TextLength puts the caret after the new text, and
                // ScrollToCaret in RichTextBoxAutoScroll then brings it into view. The same pair
                // follows each block that is written.
                RichTextBoxSelectionStart(DiagResultTextBox, DiagResultTextBox.TextLength);
                RichTextBoxAutoScroll(DiagResultTextBox);

                // Each item is one test definition. RunDiagnosticTest may yield several result
                // instances for it, and each result gets its own icon and lines.
                foreach (Microsoft.Management.Infrastructure.CimInstance a_cimCableDiagInstance in m_PROSet.m_CableDiag)
                {
                    m_PROSet.ProgressUpdate(OutputMessages.ACUDiagsRunning + (a_cimCableDiagInstance.CimInstanceProperties["TestName"].Value.ToString()));
                    // The try covers a single test. Any exception, such as a failed query, a
                    // ResultType that is not a boxed UInt16 (the unboxing cast throws), or a null
                    // property value, is logged and shown, and the loop goes on to the next test.
                    try
                    {
                        foreach (Microsoft.Management.Infrastructure.CimInstance a_cimCableDiagResultInstance in m_PROSet.m_IntelNetQueryObject.RunDiagnosticTest(m_PROSet.m_SelectedMiniport, a_cimCableDiagInstance))
                        {
                        //Test results are shown here
                        if ((UInt16)a_cimCableDiagResultInstance.CimInstanceProperties["ResultType"].Value == Constants.DIAG_PASSED)
                        {
                            // Paste inserts at the caret and needs the box writable, so ReadOnly
                            // is lifted only for the paste and then restored. OK is shown for
                            // DIAG_PASSED and Warning for any other ResultType.
                            RichTextBoxReadOnly(DiagResultTextBox, false);
                            RichTextBoxPasteImage(DiagResultTextBox, Properties.Resources.OK);
                            RichTextBoxReadOnly(DiagResultTextBox, true);
                        }
                        else
                        {
                            RichTextBoxReadOnly(DiagResultTextBox, false);
                            RichTextBoxPasteImage(DiagResultTextBox, Properties.Resources.Warning);
                            RichTextBoxReadOnly(DiagResultTextBox, true);
                        }
                        // Each result is written as a bold line " TestName : Result", followed by
                        // its ExtendedResult in regular 9 point type, indented 20 pixels.
                        RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 10, FontStyle.Bold));
                        RichTextBoxAppendText(DiagResultTextBox, " " + (a_cimCableDiagResultInstance.CimInstanceProperties["TestName"].Value.ToString()) + " : " +
                            (a_cimCableDiagResultInstance.CimInstanceProperties["Result"].Value.ToString()) + Environment.NewLine);
                        RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 9, FontStyle.Regular));
                        RichTextBoxSelectionIndent(DiagResultTextBox, 20);
                        RichTextBoxAppendText(DiagResultTextBox, (a_cimCableDiagResultInstance.CimInstanceProperties["ExtendedResult"].Value.ToString()) + Environment.NewLine);

                        RichTextBoxSelectionStart(DiagResultTextBox, DiagResultTextBox.TextLength);
                        RichTextBoxAutoScroll(DiagResultTextBox);
                        // The indent is reset so the next icon and bold line start at the left
                        // margin again.
                        RichTextBoxSelectionIndent(DiagResultTextBox, 0);
                        }
                        // The bar advances only after a test's results have all been written. A
                        // test that throws never reaches this call, so the bar does not advance
                        // for it.
                        m_PROSet.ProgressBarRunning();
                    }
                    catch
                    {
                        trace.Error("Error occurred while running " + a_cimCableDiagInstance.CimInstanceProperties["TestName"].Value.ToString());
                        // MessageBox.Show blocks the calling worker thread, so the next test
                        // starts only after the dialog is dismissed.
                        MessageBox.Show(this, string.Format(OutputMessages.ACUDiagsError, a_cimCableDiagInstance.CimInstanceProperties["TestName"].Value.ToString()), "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    finally
                    {
                        //
                        // Clean up objects got from the call.
                        //
                        m_PROSet.m_IntelNetQueryObject.CleanUp();
                    }
                }
            }
            m_PROSet.ProgressBarFinished();
            // Written even when the adapter-state check skipped the tests, so every click leaves a
            // separator.
            RichTextBoxAppendText(DiagResultTextBox, "_________________________________________\n");
        }

        /// <summary>
        /// Handle the Run Connection Tests button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionTestsButton_Click(object sender, EventArgs e)
        {
            // Same guarded start as the cable button, with the same thread field and STA
            // apartment.
            m_TestThread = PROSet.StartUnlessRunning(m_TestThread, ConnectionTestFunction, ApartmentState.STA);
        }

        /// <summary>
        /// Run the Connection test.
        /// </summary>
        private void ConnectionTestFunction()
        {
            TraceObj trace = new TraceObj();

            // Follows the cable-test flow step for step, using m_ConnectionDiag and its own
            // results title.
            m_PROSet.ProgressBarStart(m_PROSet.m_ConnectionDiag.Count);

            if (((m_PROSet.AdapterStateCheck(m_PROSet.m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) != Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) &&
                ((m_PROSet.AdapterStateCheck(m_PROSet.m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) != Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT))
            {
                if (m_PROSet.m_bRichTextboxCleared)
                {
                    m_PROSet.ClearRichTextbox(DiagResultTextBox);
                }

                // Shares the clear-once flag with the other two test functions, so a clear
                // requested before any run applies to whichever test runs first.
                m_PROSet.m_bRichTextboxCleared = false;

                m_PROSet.RichTextBoxForeColor(DiagResultTextBox, SystemColors.WindowText);
                RichTextBoxAppendText(DiagResultTextBox, OutputMessages.ACUDiagsConnectionTestResultsTitle);
                RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 10));
                RichTextBoxAppendText(DiagResultTextBox, "[" + DateTime.Now.ToString() + "] :\n");
                RichTextBoxSelectionStart(DiagResultTextBox, DiagResultTextBox.TextLength);
                RichTextBoxAutoScroll(DiagResultTextBox);

                foreach (Microsoft.Management.Infrastructure.CimInstance a_cimConnectionDiagInstance in m_PROSet.m_ConnectionDiag)
                {
                    m_PROSet.ProgressUpdate(OutputMessages.ACUDiagsRunning + (a_cimConnectionDiagInstance.CimInstanceProperties["TestName"].Value.ToString()));
                    try
                    {
                        // As with cable tests, the TestName printed for each result comes from the
                        // result instance, not from the test definition.
                        foreach (Microsoft.Management.Infrastructure.CimInstance a_cimConnectionDiagResultInstance in m_PROSet.m_IntelNetQueryObject.RunDiagnosticTest(m_PROSet.m_SelectedMiniport, a_cimConnectionDiagInstance))
                        {
                        //Test results are shown here
                        if ((UInt16)a_cimConnectionDiagResultInstance.CimInstanceProperties["ResultType"].Value == Constants.DIAG_PASSED)
                        {
                            RichTextBoxReadOnly(DiagResultTextBox, false);
                            RichTextBoxPasteImage(DiagResultTextBox, Properties.Resources.OK);
                            RichTextBoxReadOnly(DiagResultTextBox, true);
                        }
                        else
                        {
                            RichTextBoxReadOnly(DiagResultTextBox, false);
                            RichTextBoxPasteImage(DiagResultTextBox, Properties.Resources.Warning);
                            RichTextBoxReadOnly(DiagResultTextBox, true);
                        }
                        RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 10, FontStyle.Bold));
                        RichTextBoxAppendText(DiagResultTextBox, " " + (a_cimConnectionDiagResultInstance.CimInstanceProperties["TestName"].Value.ToString()) + " : " +
                            (a_cimConnectionDiagResultInstance.CimInstanceProperties["Result"].Value.ToString()) + Environment.NewLine);
                        RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 9, FontStyle.Regular));
                        RichTextBoxSelectionIndent(DiagResultTextBox, 20);
                        RichTextBoxAppendText(DiagResultTextBox, (a_cimConnectionDiagResultInstance.CimInstanceProperties["ExtendedResult"].Value.ToString()) + Environment.NewLine);
                        RichTextBoxSelectionStart(DiagResultTextBox, DiagResultTextBox.TextLength);
                        RichTextBoxAutoScroll(DiagResultTextBox);
                        RichTextBoxSelectionIndent(DiagResultTextBox, 0);
                        }
                        // Advances once per completed test, so the bar reaches
                        // m_ConnectionDiag.Count only when no test threw.
                        m_PROSet.ProgressBarRunning();
                    }
                    catch
                    {
                        trace.Error("Error occurred while running " + (a_cimConnectionDiagInstance.CimInstanceProperties["TestName"].Value.ToString()));
                        MessageBox.Show(this, string.Format(OutputMessages.ACUDiagsError, a_cimConnectionDiagInstance.CimInstanceProperties["TestName"].Value.ToString()), "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    finally
                    {
                        //
                        // Clean up objects got from the call.
                        //
                        m_PROSet.m_IntelNetQueryObject.CleanUp();
                    }
                }
            }
            // Called on both paths, matching the ProgressBarStart that ran before the state check.
            m_PROSet.ProgressBarFinished();

            RichTextBoxAppendText(DiagResultTextBox, "_________________________________________\n");
        }

        /// <summary>
        /// Handle the Run Hardware Tests button click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HWTestButton_Click(object sender, EventArgs e)
        {
            m_TestThread = PROSet.StartUnlessRunning(m_TestThread, HWTestFunction, ApartmentState.STA);
        }

        /// <summary>
        /// Run the Hardware test.
        /// </summary>
        private void HWTestFunction()
        {
            TraceObj trace = new TraceObj();
            
            // Monospace bold 10 point, used both to measure the test names and to draw the result
            // lines.
            Font myFont = new Font(FontFamily.GenericMonospace, 10, FontStyle.Bold);

            m_PROSet.ProgressBarStart(m_PROSet.m_HWDiag.Count);

            if (((m_PROSet.AdapterStateCheck(m_PROSet.m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) != Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) &&
                ((m_PROSet.AdapterStateCheck(m_PROSet.m_SelectedMiniport) & Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT) != Constants.NCS_ADAPTER_STATE_SAFE_MODE_BIT))
            {
                if (m_PROSet.m_bRichTextboxCleared)
                {
                    m_PROSet.ClearRichTextbox(DiagResultTextBox);
                }

                m_PROSet.m_bRichTextboxCleared = false;

                m_PROSet.RichTextBoxForeColor(DiagResultTextBox, SystemColors.WindowText);
                RichTextBoxAppendText(DiagResultTextBox, OutputMessages.ACUDiagsHwTestResultsTitle);
                RichTextBoxSelectionFont(DiagResultTextBox, new Font("Intel Clear", 10));
                RichTextBoxAppendText(DiagResultTextBox, "[" + DateTime.Now.ToString() + "] :\n");
                RichTextBoxSelectionStart(DiagResultTextBox, DiagResultTextBox.TextLength);
                RichTextBoxAutoScroll(DiagResultTextBox);

                // The first pass only measures names to find the widest one in pixels. The second
                // pass runs the tests. The tab stop is derived from this width.
                float maxWidth = 0.0f;

                foreach (Microsoft.Management.Infrastructure.CimInstance a_cimContentDiagInstance in m_PROSet.m_HWDiag)
                {
                    string nameStr= (a_cimContentDiagInstance.CimInstanceProperties["TestName"].Value.ToString());
                    // CreateGraphics is called on this worker thread once per test, and the
                    // Graphics it returns is disposed once the name is measured.
                    SizeF nameSize;
                    using (Graphics graphics = CreateGraphics())
                    {
                        nameSize = graphics.MeasureString(nameStr, myFont);
                    }

                    // A running maximum. Names measuring 90.5 and 132.7 give 132.7, and an empty
                    // test list leaves 0.
                    if (maxWidth < nameSize.Width)
                    {
                        maxWidth = nameSize.Width;
                    }
                }


                // Second pass over the same list, now running each test in order.
                foreach (Microsoft.Management.Infrastructure.CimInstance a_cimContentDiagInstance in m_PROSet.m_HWDiag)
                {
                    m_PROSet.ProgressUpdate(OutputMessages.ACUDiagsRunning+(a_cimContentDiagInstance.CimInstanceProperties["TestName"].Value.ToString()));
                    try
                    {
                        foreach (Microsoft.Management.Infrastructure.CimInstance a_cimContentDiagResultInstance in m_PROSet.m_IntelNetQueryObject.RunDiagnosticTest(m_PROSet.m_SelectedMiniport, a_cimContentDiagInstance))
                        {

                            //Test results are shown here
                            if ((UInt16)a_cimContentDiagResultInstance.CimInstanceProperties["ResultType"].Value == Constants.DIAG_PASSED)
                            {
                                RichTextBoxReadOnly(DiagResultTextBox, false);
                                RichTextBoxPasteImage(DiagResultTextBox, Properties.Resources.OK);
                                RichTextBoxReadOnly(DiagResultTextBox, true);
                            }
                            else
                            {
                                RichTextBoxReadOnly(DiagResultTextBox, false);
                                RichTextBoxPasteImage(DiagResultTextBox, Properties.Resources.Warning);
                                RichTextBoxReadOnly(DiagResultTextBox, true);
                            }

                            // myFont is shared by measuring and display, so the tab stop width
                            // matches the drawn text. It is not disposed, as the text box keeps
                            // drawing with it.
                            RichTextBoxSelectionFont(DiagResultTextBox, myFont);
                            // Unlike the cable and connection output, the name comes from the test
                            // definition rather than from the result instance.
                            String nameStr = (a_cimContentDiagInstance.CimInstanceProperties["TestName"].Value.ToString());

                            // The tab before the colon lets the single tab stop set below line up
                            // every colon in one column.
                            String nameAndColon = nameStr+ "\t" + OutputMessages.Colon;


                            // The tab stop is set before the append so the new line uses it. It is
                            // the widest name plus a 20 pixel gap: a widest width of 132.7
                            // truncates to 132 and gives a stop at 152.
                            RichTextBoxSelectionTabs(DiagResultTextBox, (int)maxWidth + 20);

                            // Hardware results are one line each, with no ExtendedResult and no
                            // indent change.
                            RichTextBoxAppendText(DiagResultTextBox, " " + nameAndColon + (a_cimContentDiagResultInstance.CimInstanceProperties["Result"].Value.ToString())
                                + "\n");

                            RichTextBoxSelectionStart(DiagResultTextBox, DiagResultTextBox.TextLength);
                            RichTextBoxAutoScroll(DiagResultTextBox);
                        }
                        // Same per-test progress step as the other two functions.
                        m_PROSet.ProgressBarRunning();
                    }
                    catch
                    {
                        trace.Error("Error occurred while running " + (a_cimContentDiagInstance.CimInstanceProperties["TestName"].Value.ToString()));
                        MessageBox.Show(this, string.Format(OutputMessages.ACUDiagsError, a_cimContentDiagInstance.CimInstanceProperties["TestName"].Value.ToString()),
                            "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        //
                        // Clean up objects got from the call.
                        //
                        m_PROSet.m_IntelNetQueryObject.CleanUp();
                    }
                }
            }
            m_PROSet.ProgressBarFinished();

            RichTextBoxAppendText(DiagResultTextBox, "_________________________________________\n");
        }

        /// <summary>
        /// Each helper follows one pattern. Off the UI thread it calls Invoke to run itself again
        /// with the same arguments on the thread that owns the box, then does the work there.
        /// Invoke waits for completion, so the worker's calls take effect in the order made.
        /// </summary>
        public delegate void RichTextBoxAppendTextDelegate(RichTextBox RichTextbox, string text);
        public void RichTextBoxAppendText(RichTextBox RichTextbox, string text)
        {
            if (RichTextbox.InvokeRequired)
            {
                // The re-entered call sees InvokeRequired as false and takes the else branch.
                RichTextbox.Invoke(new RichTextBoxAppendTextDelegate(RichTextBoxAppendText), new object[] { RichTextbox, text });
            }
            else
            {
                RichTextbox.AppendText(text);
            }
        }

        public delegate void RichTextBoxSelectionFontDelegate(RichTextBox RichTextbox, Font font);
        /// <summary>
        /// On the UI thread this sets the format for the current selection, or for text typed at
        /// the caret when nothing is selected.
        /// </summary>
        public void RichTextBoxSelectionFont(RichTextBox RichTextbox, Font font)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxSelectionFontDelegate(RichTextBoxSelectionFont), new object[] { RichTextbox, font });
            }
            else
            {
                RichTextbox.SelectionFont = font;
            }
        }

        public delegate void RichTextBoxReadOnlyDelegate(RichTextBox RichTextbox, bool isReadOnly);
        /// <summary>
        /// Toggled around each image paste by the test functions.
        /// </summary>
        public void RichTextBoxReadOnly(RichTextBox RichTextbox, bool isReadOnly)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxReadOnlyDelegate(RichTextBoxReadOnly), new object[] { RichTextbox, isReadOnly });
            }
            else
            {
                RichTextbox.ReadOnly = isReadOnly;
            }
        }

        public delegate void RichTextBoxSelectionStartDelegate(RichTextBox RichTextbox, int StartingPoint);
        /// <summary>
        /// Callers pass TextLength so the caret lands at the end of the text.
        /// </summary>
        public void RichTextBoxSelectionStart(RichTextBox RichTextbox, int StartingPoint)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxSelectionStartDelegate(RichTextBoxSelectionStart), new object[] { RichTextbox, StartingPoint });
            }
            else
            {
                RichTextbox.SelectionStart = StartingPoint;
            }
        }

        public delegate void RichTextBoxAutoScrollDelegate(RichTextBox RichTextbox);
        /// <summary>
        /// Scrolls so the caret is visible; this is only useful after RichTextBoxSelectionStart has
        /// moved it.
        /// </summary>
        public void RichTextBoxAutoScroll(RichTextBox RichTextbox)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxAutoScrollDelegate(RichTextBoxAutoScroll), new object[] { RichTextbox });
            }
            else
            {
                RichTextbox.ScrollToCaret();
            }
        }

        public delegate void RichTextBoxSelectionIndentDelegate(RichTextBox RichTextbox, int StartingPoint);
        /// <summary>
        /// The delegate names its second parameter StartingPoint, but the value is an indent in
        /// pixels: 20 for extended results, 0 to reset.
        /// </summary>
        public void RichTextBoxSelectionIndent(RichTextBox RichTextbox, int index)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxSelectionIndentDelegate(RichTextBoxSelectionIndent), new object[] { RichTextbox, index });
            }
            else
            {
                RichTextbox.SelectionIndent = index;
            }
        }

        public delegate void RichTextBoxSelectionTabsDelegate(RichTextBox RichTextbox, int iTabStopPosition);
        /// <summary>
        /// Replaces the selection's tab stops with one stop at the given pixel position.
        /// </summary>
        public void RichTextBoxSelectionTabs(RichTextBox RichTextbox, int iTabStopPosition)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxSelectionTabsDelegate(RichTextBoxSelectionTabs), new object[] { RichTextbox, iTabStopPosition });
            }
            else
            {
                int[] tabs = { iTabStopPosition };
                RichTextbox.SelectionTabs = tabs;
            }
        }

        public delegate void RichTextBoxPasteImageDelegate(RichTextBox RichTextbox, System.Drawing.Image bitmap);
        /// <summary>
        /// Puts the image on the clipboard and pastes it at the caret. This replaces whatever the
        /// clipboard held before. Clipboard access needs an STA thread, and this branch runs on the
        /// UI thread.
        /// </summary>
        public void RichTextBoxPasteImage(RichTextBox RichTextbox, System.Drawing.Image bitmap)
        {
            if (RichTextbox.InvokeRequired)
            {
                RichTextbox.Invoke(new RichTextBoxPasteImageDelegate(RichTextBoxPasteImage), new object[] { RichTextbox, bitmap });
            }
            else
            {
                Clipboard.SetImage(bitmap);
                // One retry if the first SetImage did not take. Paste runs whatever the outcome of
                // the retry.
                if (!Clipboard.ContainsImage())
                {
                    Clipboard.SetImage(bitmap);
                }
                RichTextbox.Paste();
            }
        }

        /// <summary>
        /// Display a hand cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagHelpIcon_MouseEnter(object sender, EventArgs e)
        {
            // As with the arrow, the cursor is set on the whole control and reset on leave.
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Display a normal cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagHelpIcon_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void DiagHelpIcon_Click(object sender, EventArgs e)
        {
            // Opens the help panel by name through the shared PROSet, which must already be set.
            m_PROSet.HelpPanelUp("DiagnosticsHelpPanel");
        }
    }
}
