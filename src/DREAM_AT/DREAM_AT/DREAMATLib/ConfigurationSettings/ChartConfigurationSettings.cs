namespace DREAMATLib.ConfigurationSettings
{
    /// <summary>
    /// Settings for drawing the charts.
    /// </summary>
    public static class ChartConfigurationSettings
    {
        /// <summary>
        /// Size of the font the node texts are drawn with.
        /// </summary>
        public static int FontSize { get; set; } = 10;

        /// <summary>
        /// Nodes and links of an aggregated chart that weigh less than this are not drawn.
        /// </summary>
        public static int MinWeightDisplay { get; set; } = 1;
    }
}
