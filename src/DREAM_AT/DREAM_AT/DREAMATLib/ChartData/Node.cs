using System.Collections.Generic;
using System.Drawing;

namespace DREAMATLib.ChartData
{
    /// <summary>
    /// A node of a DREAM chart: a box around its DREAM category.
    /// </summary>
    public class Node
    {
        /// <summary>
        /// The DREAM category shown in the node's box.
        /// </summary>
        public string NodeId { get; private set; }

        /// <summary>
        /// The top-left of the node's box, in chart coordinates.
        /// </summary>
        public Point Position { get; set; }

        /// <summary>
        /// The nodes this node links to.
        /// </summary>
        public List<Node> Links { get; private set; }

        /// <summary>
        /// Constructor for the Node.
        /// </summary>
        /// <param name="nodeId">The DREAM category of the node.</param>
        /// <param name="position">The top-left of the node's box.</param>
        public Node(string nodeId, Point position)
        {
            // NodeId is the key AggregatedChart merges on, so nodes of different charts with equal
            // NodeIds become one.
            NodeId = nodeId;
            Position = position;
            // Links are one-way: listing a node here adds no link back from it.
            Links = new List<Node>();
        }
    }
}
