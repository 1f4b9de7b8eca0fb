namespace SMLite.Models
{
    /// <summary>
    /// Pair of library number and id within that library, split out of a combined SMID.
    /// </summary>
    public class LibID
    {
        /// <summary>
        /// Библиотека
        /// </summary>
        public ushort lib { get; set; }
        /// <summary>
        /// Идентификатор в рамках библиотеки
        /// </summary>
        public uint id { get; set; }
    }
}
