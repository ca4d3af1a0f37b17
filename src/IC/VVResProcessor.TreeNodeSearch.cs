/*
 * Searches a node's descendants depth-first for the first whose Tag converts to the given integer
 * id; on a miss it returns a new parentless node rather than null.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using System.Data.Sql;
namespace IC
{
	partial class VVResProcessor:ResponseProcessor
	{
        private TreeNode CheckChildNodes(int id, TreeNode parentNode)
        {
            TreeNode rtnNode = new TreeNode();
            foreach (TreeNode nodeItem in parentNode.Nodes)
            {
                // A null Tag converts to 0, so id 0 matches untagged nodes.
                if (Convert.ToInt32(nodeItem.Tag) == id)
                {
                    rtnNode = nodeItem;
                    return rtnNode;
                }
                else
                {
                    if (nodeItem.Nodes.Count > 0)
                    {
                        rtnNode = CheckChildNodes(id, nodeItem);
                        // A miss returns the parentless placeholder, so a null Parent separates it
                        // from a real match.
                        if (rtnNode != null && rtnNode.Parent != null)
                        {
                            return rtnNode;
                        }
                    }
                }

            }

            return rtnNode;
        }
	}	
}
