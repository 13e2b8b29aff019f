/*
 * Hides tree-list check boxes except on leaf nodes below the top level: CustomTreeList supplies
 * CustomTreeListViewInfo, whose check-box layout clears the bounds for root nodes and nodes with
 * children.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using System.Drawing;

namespace EdgeApp.Common
{
    public class CustomTreeList : TreeList
    {
        // CustomTreeListViewInfoを使用する。

        protected override TreeListViewInfo CreateViewInfo()
        {
            return new CustomTreeListViewInfo(this);
        }
    }

    public class CustomTreeListViewInfo : TreeListViewInfo
    {
        public CustomTreeListViewInfo(TreeList treeList)
            : base(treeList)
        {
        }

        protected override void CalcCheckBoxBounds(RowInfo rInfo, Rectangle indentBounds)
        {
            // The base call computes the normal bounds first, so leaf rows keep them unchanged.
            base.CalcCheckBoxBounds(rInfo, indentBounds);
            //ツリーリストの明細行にチェックボックスが表示されないように、
            //ターゲットとなる行かどうかを切り分けている。

            // 最上位のノード、または子を持つノードにはチェックボックスを表示させない
            if (rInfo.Node.Level <= 0 || rInfo.Node.Nodes.Count > 0)
            {
                // An empty rectangle leaves no area for the check box.
                rInfo.CheckBounds = Rectangle.Empty;
            }
        }
    }
}
