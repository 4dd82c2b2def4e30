/*
 * Checks two pieces that need no window: how CommonCode sorts the WarningMessages of a method
 * result by MessageType, and how CheckListView answers column clicks. Message builds IANet_Message
 * instances by hand, so a CimMethodResult can carry them without any CIM call.
 */
using Common;
using Microsoft.Management.Infrastructure;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Xunit;

namespace Intel.Network.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Builds a bare IANet_Message with only MessageType and MessageText set.
        /// </summary>
        private static CimInstance Message(uint type, string text)
        {
            var message = new CimInstance("IANet_Message");
            message.CimInstanceProperties.Add(CimProperty.Create("MessageType", type, CimFlags.None));
            message.CimInstanceProperties.Add(CimProperty.Create("MessageText", text, CimFlags.None));
            return message;
        }

        [Fact]
        public void AValidationsMessagesAreToldApartByTheirType()
        {
            // The result holds one message of each kind, one of them a question type combined with
            // MB_YESNO by bitwise or.
            var result = new CimMethodResult(0u);
            result.OutParameters.Add(CimMethodParameter.Create("WarningMessages", new[]
            {
                Message(Constants.DMIX_MESSAGE_QUESTION, "question"),
                Message(Constants.DMIX_MESSAGE_INFORMATIONAL, "information"),
                Message(Constants.DMIX_MESSAGE_QUESTION | Constants.MB_YESNO, "yes or no"),
                Message(Constants.DMIX_MESSAGE_STOP, "stop")
            }, CimFlags.None));

            // Exactly one stop message is picked out of the four.
            Assert.Equal("stop", CommonCode.GetStopMessage(result).CimInstanceProperties["MessageText"].Value);
            // The combined type still counts as a question, and the two questions keep their
            // order.
            Assert.Equal(new[] { "question", "yes or no" }, CommonCode.GetQuestionMessages(result).Select(message => message.CimInstanceProperties["MessageText"].Value));
            Assert.Equal(new[] { "information" }, CommonCode.GetInformativeMessages(result).Select(message => message.CimInstanceProperties["MessageText"].Value));
            // A result without a WarningMessages parameter yields null instead of throwing.
            Assert.Null(CommonCode.GetStopMessage(new CimMethodResult(0u)));
        }

        /// <summary>
        /// OnColumnClick is protected, so this subclass exposes it to raise a column click without
        /// a mouse.
        /// </summary>
        private class ClickableCheckListView : CheckListView
        {
            public void ClickColumn(int column) => OnColumnClick(new ColumnClickEventArgs(column));
        }

        [Fact]
        public void TheCheckListViewsHeaderChecksAllAndItsColumnsSort()
        {
            // Column 0 gets an empty header and each item's name goes in its second subitem, so
            // column 0 serves as the checkbox column and column 1 as the sorted one.
            var list = new ClickableCheckListView { CheckBoxes = true, AllowManualSorting = true, SortColumn = 1, View = View.Details };
            list.CreateControl();
            list.Columns.Add("");
            list.Columns.Add("Name");
            foreach(var name in new[] { "b", "c", "a" })
                list.Items.Add(new ListViewItem(new[] { "", name }));

            // The first click on column 0 checks every item and sets the header checkbox to
            // checked; the second unchecks every item.
            list.ClickColumn(0);
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));
            Assert.Equal(CheckBoxState.CheckedNormal, list.HeaderCheckbox);
            list.ClickColumn(0);
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.False(item.Checked));

            // The first click on column 1 sorts b, c, a into ascending order; the second click
            // reverses it.
            list.ClickColumn(1);
            Assert.Equal(new[] { "a", "b", "c" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
            list.ClickColumn(1);
            Assert.Equal(new[] { "c", "b", "a" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
        }
    }
}
