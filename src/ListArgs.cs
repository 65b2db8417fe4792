namespace EVSANO.Core.Registry.Arguments
{
    public class ListArgs
    {
        /// <summary>
        /// Offset of the first entry.
        /// </summary>
        public int Start { get; set; }

        /// <summary>
        /// Page size.
        /// </summary>
        public int Length { get; set; }

        public ListArgs()
        { }

        /// <summary>
        /// Takes the 1-based page number, the requested length and the page size used when no
        /// length is given. No page, or a page below 2, starts at 0.
        /// </summary>
        public ListArgs(int? page, int? length, int defaultLength)
        {
            Length = length ?? defaultLength;
            Start = page > 1 ? (page.Value - 1) * Length : 0;
        }
    }
}
