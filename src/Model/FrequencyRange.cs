namespace DM037_V2.Model
{
    /// <summary>
    /// A radio's RF band in whole MHz, as DBT_PRODUCT_INFO stores it (usRfFreqLow, usRfFreqHigh).
    /// </summary>
    public sealed class FrequencyRange
    {
        public int Minimum;
        public int Maximum;

        public FrequencyRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// The label of the band in the model selector, for example "400-480MHz".
        /// </summary>
        public override string ToString()
        {
            return Minimum + "-" + Maximum + "MHz";
        }
    }
}
