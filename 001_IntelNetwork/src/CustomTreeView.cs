using System.Windows.Forms;
using System.Drawing;

namespace Intel.Network
{
    /// <summary>
    /// A tree view that draws the selected node itself so entries for absent hardware stay greyed
    /// even while selected. Every other node keeps the default drawing.
    /// </summary>
    class CustomTreeView: TreeView
    {
        // Draws the TreeView nodes
        public CustomTreeView()
        {
            // OwnerDrawText lets the system draw lines, icons and selection background, and hands
            // only the label text to OnDrawNode.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // A node with no font of its own inherits the tree's font, so the fallback keeps the
            // drawn text the same size as the default drawing.
            Font nodeFont = e.Node.NodeFont;
            if (nodeFont == null) nodeFont = e.Node.TreeView.Font;
            bool focused = (e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused;
            // The selection check compares against SelectedNode, so a node that only looks
            // highlighted but is not selected goes through the default path.
            if ((e.Node == e.Node.TreeView.SelectedNode) && (focused == true))
            {
                // Draw selected node focused
                if ((PROSet.GetNode_mState(e.Node.TreeView.SelectedNode) & MINIPORT_STATE.PHANTOM) == MINIPORT_STATE.PHANTOM)
                {
                    // gray text for phantom node
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, Color.WhiteSmoke);
                }
                else
                {   // highlight this node, it is selected
                    // When the tree has focus the system fills the selection background with the
                    // highlight color, so the label uses the matching highlight text color.
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.HighlightText);
                }
            }
            else if ((e.Node == e.Node.TreeView.SelectedNode) && (focused == false))
            {
                // Draw selected node uinfocused
                if ((PROSet.GetNode_mState(e.Node.TreeView.SelectedNode) & MINIPORT_STATE.PHANTOM) == MINIPORT_STATE.PHANTOM)
                {
                    // gray text for phantom node
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.GrayText);
                }
                else
                {   // un-highlight this node, it is selected
                    // Without focus the selected label is drawn in the ordinary window text color;
                    // only the focused case uses the highlight color.
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.WindowText);
                }
            }
            else
            {
                // Un-Selected node so just draw it normal
                e.DrawDefault = true;
            }
        }
    }
}
