/*
 * Records each node's selection state before its first change here and applies every change at
 * once. Commit forgets the records; Rollback writes them back. CheckAll and UncheckAll send every
 * file through CheckNode, so they are undone the same way.
 */
using System.Collections.Generic;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// The user's checking and unchecking of an accumulator's files: applied at once, kept by
    /// Commit or undone by Rollback.
    /// </summary>
    public class SmartScannerAccumulatorUnitOfWork
    {
        private readonly SmartScannerAccumulator accumulator;

        /// <summary>
        /// The state of each changed node before its first change.
        /// </summary>
        private readonly Dictionary<Node, bool?> original = new Dictionary<Node, bool?>();

        public SmartScannerAccumulatorUnitOfWork(SmartScannerAccumulator accumulator)
        {
            this.accumulator = accumulator;
        }

        public void CheckNode(Node node, bool isChecked)
        {
            // Only a node's first change stores its state, so after several toggles Rollback
            // restores the state before all of them.
            if (!original.ContainsKey(node))
                original.Add(node, node.IsSelected);
            node.IsSelected = isChecked;
        }

        public void CheckAll()
        {
            CheckAll(true);
        }

        public void UncheckAll()
        {
            CheckAll(false);
        }

        public bool HasChanges()
        {
            // A stored null counts as checked: stored null with IsChecked true is no change,
            // stored false with IsChecked true is one.
            foreach (KeyValuePair<Node, bool?> item in original)
                if (item.Key.IsChecked != (item.Value != false))
                    return true;
            return false;
        }

        public void Commit()
        {
            original.Clear();
        }

        public void Rollback()
        {
            foreach (KeyValuePair<Node, bool?> item in original)
                item.Key.IsSelected = item.Value;
            original.Clear();
        }

        private void CheckAll(bool isChecked)
        {
            foreach (Node node in accumulator.GetRange(0, accumulator.TotalFilesCount))
                CheckNode(node, isChecked);
        }
    }
}
