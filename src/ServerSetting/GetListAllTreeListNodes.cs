/*
 * Gathers tree list nodes into a list the caller supplies: the tree list's node iteration calls
 * Execute for each visited node, and the caller reads the same list afterwards.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Nodes;

namespace EdgeApp.ServerSetting
{
    /// <summary>
    /// ツリービューのノード取得用のデリゲート
    /// </summary>
    public class GetListAllTreeListNodes : TreeListOperation
    {
        private List<TreeListNode> _treeListCollection;

        public GetListAllTreeListNodes(List<TreeListNode> treeListCollection)
        {
            this._treeListCollection = treeListCollection;
        }

        /// <summary>
        /// ツリーノードをリストに挿入
        /// </summary>
        /// <param name="node"></param>
        public override void Execute(TreeListNode node)
        {
            // Appends in visit order, with no duplicate check if the list is reused.
            _treeListCollection.Add(node);     
        }
    }
}
