using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DREAMATLib.ChartData
{
    /// <summary>
    /// A chart made of several charts: nodes with the same NodeId and links between the same
    /// NodeIds become one, weighted by the number of charts that hold them.
    /// </summary>
    public class AggregatedChart : Chart
    {
        /// <summary>
        /// For each NodeId, the number of charts that hold at least one node with it.
        /// </summary>
        private readonly Dictionary<string, int> nodeWeights = new Dictionary<string, int>();
        /// <summary>
        /// Keyed by (from, to) NodeIds, so links are directed: A to B and B to A weigh apart.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, int> linkWeights = new Dictionary<Tuple<string, string>, int>();

        /// <summary>
        /// Constructor for the AggregatedChart.
        /// </summary>
        /// <param name="charts">The charts to aggregate.</param>
        /// <param name="name">Name of the aggregated chart.</param>
        public AggregatedChart(List<Chart> charts, string name) : base(name, new List<Node>())
        {
            Dictionary<string, Node> mergedNodes = new Dictionary<string, Node>();
            foreach (Chart chart in charts)
            {
                // Distinct makes a chart count once even if two of its nodes share a NodeId.
                foreach (string nodeId in chart.Nodes.Select(node => node.NodeId).Distinct())
                {
                    if (!mergedNodes.ContainsKey(nodeId))
                    {
                        // A merged node stands where it stands in the first chart that holds it.
                        mergedNodes[nodeId] = new Node(nodeId, chart.Nodes.First(node => node.NodeId == nodeId).Position);
                        // Merged nodes keep the order in which they first appear across the
                        // charts.
                        Nodes.Add(mergedNodes[nodeId]);
                        nodeWeights[nodeId] = 0;
                    }
                    // In the tests, Timing is in both charts and weighs 2.
                    nodeWeights[nodeId]++;
                }
                // Distinct counts a link that a chart repeats only once for that chart.
                foreach (Tuple<string, string> link in chart.Nodes.SelectMany(node => node.Links.Select(linkedNode => Tuple.Create(node.NodeId, linkedNode.NodeId))).Distinct())
                {
                    if (!linkWeights.ContainsKey(link))
                    {
                        // The link is added only on first sight, so a merged node's Links holds no
                        // duplicates.
                        mergedNodes[link.Item1].Links.Add(mergedNodes[link.Item2]);
                        linkWeights[link] = 0;
                    }
                    linkWeights[link]++;
                }
            }
        }

        /// <summary>
        /// Gets the number of the aggregated charts that hold the node.
        /// </summary>
        public int NodeWeight(Node node)
        {
            // Throws KeyNotFoundException for a node whose NodeId no aggregated chart holds.
            return nodeWeights[node.NodeId];
        }

        /// <summary>
        /// Gets the number of the aggregated charts that hold the link.
        /// </summary>
        public int LinkWeight(Node from, Node to)
        {
            // Throws KeyNotFoundException for a pair that no aggregated chart links.
            return linkWeights[Tuple.Create(from.NodeId, to.NodeId)];
        }

        /// <summary>
        /// Shows the node's weight beside its NodeId.
        /// </summary>
        protected override string NodeText(Node node)
        {
            return node.NodeId + " (" + NodeWeight(node) + ")";
        }

        /// <summary>
        /// Draws the nodes and links that weigh at least minWeightDisplay, with their weights.
        /// </summary>
        public override void RenderChart(Graphics graphics, Font font, Size clientSize, int minWeightDisplay)
        {
            // A link weighs no more than either of its nodes, so its nodes are drawn too.
            foreach (Node node in Nodes)
                foreach (Node linkedNode in node.Links)
                    if (LinkWeight(node, linkedNode) >= minWeightDisplay)
                        DrawLink(graphics, font, node, linkedNode, LinkWeight(node, linkedNode).ToString());
            // Nodes come after the links so their boxes cover the line ends.
            foreach (Node node in Nodes)
                if (NodeWeight(node) >= minWeightDisplay)
                    DrawNode(graphics, font, node);
        }
    }
}
